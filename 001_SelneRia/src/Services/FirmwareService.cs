namespace SelneRia.Services
{
    /// <summary>
    /// The firmware client under the name the settings page and the device details use; it asks
    /// the address that website.xml names at the time of each call.
    /// </summary>
    public class FirmwareService : RcxServices
    {
        public static readonly FirmwareService Default = new FirmwareService();

        public FirmwareService()
            : base(null)
        {
        }
    }
}
