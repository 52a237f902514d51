namespace SelneRia.UI
{
    /// <summary>
    /// The member who uses the program on this computer.
    /// </summary>
    public class LocalUserManager
    {
        private static readonly LocalUserManager instance = new LocalUserManager();
        public static LocalUserManager Default
        {
            get { return instance; }
        }

        private LocalUserManager() { }

        /// <summary>
        /// The signed-in member (SessionManager's), or null.
        /// </summary>
        public MemberInfo CurrentUser
        {
            get { return SessionManager.Default.LogonInformation; }
        }
    }
}
