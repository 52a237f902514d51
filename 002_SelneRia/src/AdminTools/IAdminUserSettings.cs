/*
 * Contract for admin login settings: user name, password, a remember-password flag, and Save.
 */
namespace SelneRia.AdminTools
{
    public interface IAdminUserSettings
    {
        string AdminLoginUserName { get; set; }

        string AdminLoginPassword { get; set; }

        bool AdminLoginRememberPassword { get; set; }

        void Save();
    }
}
