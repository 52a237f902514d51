namespace SelneRia
{
    /// <summary>
    /// The signed-in user's settings, handed to the member and sound-writing screens.
    /// </summary>
    public interface IUserSettings
    {
        /// <summary>
        /// The e-mail of the last sign-in, and its password when RememberPassword is set.
        /// </summary>
        string LoginEmail { get; set; }

        string LoginPassword { get; set; }

        bool LoginRememberPassword { get; set; }

        void Save();
    }
}
