namespace SelneRia.UI
{
	/// <summary>
	/// Signature for methods that handle WebBrowser errors through the NavigateError event.
	/// </summary>
	public delegate void WebBrowserNavigateErrorEventHandler(object sender, WebBrowserNavigateErrorEventArgs e);
}
