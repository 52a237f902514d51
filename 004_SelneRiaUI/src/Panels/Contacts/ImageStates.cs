namespace SelneRia.UI.Panels.Contacts
{
	/// <summary>
	/// Enumerate all image state
	/// </summary>
	public enum ImageStates
	{
		/// <summary>
		/// Visual state of a contact icon image.
		/// </summary>
		Normal,
		White,
		Hover,
		Pressed
	}
}
