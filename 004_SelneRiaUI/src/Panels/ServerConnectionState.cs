namespace SelneRia.UI.Panels
{
	/// <summary>
	/// Defines current state of connection with server.
	/// </summary>
	public enum ServerConnectionState
	{
		/// <summary>
		/// Connection state is unknown.
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Waiting for time to connect.
		/// </summary>
		Waiting,

		/// <summary>
		/// Waiting for an answer from server.
		/// </summary>
		Connecting,

		/// <summary>
		/// Client is connected to server.
		/// </summary>
		Connected,

		/// <summary>
		/// Failed to pass authentication.
		/// </summary>
		Failed,

		/// <summary>
		/// Connection is refused.
		/// </summary>
		Offline
	}
}
