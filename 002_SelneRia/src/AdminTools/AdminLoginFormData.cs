/*
 * Holds the admin login form's username, password, code and remember-password flag in one shared
 * instance, created on first read of Default.
 */
namespace SelneRia.AdminTools
{
	public class AdminLoginFormData
	{
		static AdminLoginFormData instance;
		public static AdminLoginFormData Default
		{
			get
			{
				if (instance == null)
				{
					instance = new AdminLoginFormData();
				}
				return instance;
			}
		}

		public string Username { get; set; }
		public string Password { get; set; }
		public string Code { get; set; }
		public bool RememberPassword { get; set; }

		private AdminLoginFormData()
		{

		}
	}
}
