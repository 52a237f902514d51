/*
 * Pairs an interface name with its URL template, whose "{key}" placeholders Website.GetInterface
 * fills in.
 */
namespace SelneRia
{
    public class WebsiteInterface
    {
        public WebsiteInterface(string name, string url)
        {
            this.Name = name;
            this.Url = url;
        }

        public string Name { get; private set; }
        public string Url { get; private set; }
    }
}
