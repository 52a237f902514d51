namespace SelneRia.UI.Panels.Contacts
{
	/// <summary>
	/// Enumerate all image Keys
	/// </summary>
	public enum ImageKeys
	{
		/// <summary>
		/// Image keys for contact icons, one for each contact channel.
		/// </summary>
		Facebook,
		Weibo,
		Home,
		Global,
		Email,
		Youku,
		Wechat,
		Twitter,
		QQ,
		Youtube,
		Taobao,
		Alipay,
		GooglePlus
	}
}
