namespace SelneRia.UI.Panels
{
	/// <summary>
	/// "Friendly Name Changing" Event Args Class
	/// </summary>
	public class FriendlyNameChangingEventArgs : System.ComponentModel.CancelEventArgs
	{
		/// <summary>
		/// The trimmed, non-blank name proposed by the pane; listeners set Cancel to reject it.
		/// </summary>
		public string NewName { get; private set; }


		#region --- CONSTRUCTOR -----

		/// <summary>
		/// Constructor
		/// </summary>
		public FriendlyNameChangingEventArgs(bool cancel, string newName) 
			: base(cancel)
		{
			this.NewName = newName;
		}

		#endregion



	}
}
