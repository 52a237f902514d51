namespace SelneRia.UI.Panels.Contacts
{
	/// <summary>
	/// One way to reach the vendor: an icon, a caption and the address that opens it.
	/// </summary>
	public class ContactItem
	{
		public ContactItem(ImageKeys image, string displayName, string url)
		{
			this.Image = image;
			this.DisplayName = displayName;
			this.Url = url;
		}

		public ImageKeys Image { get; private set; }

		public string DisplayName { get; private set; }

		public string Url { get; private set; }
	}
}
