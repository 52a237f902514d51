namespace SelneRia.UI.Controls
{
    /// <summary>
    /// One entry of a settings menu: the key of its page, its caption and a line describing it.
    /// </summary>
    public class MenuInfo
    {
        public MenuInfo(string key, string caption, string description)
        {
            this.Key = key;
            this.Caption = caption;
            this.Description = description;
        }

        public string Key { get; private set; }
        public string Caption { get; private set; }
        public string Description { get; private set; }
    }
}
