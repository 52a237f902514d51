namespace SelneRia.UI.Devices.EssVersion1
{
    /// <summary>
    /// Binds first-generation ESS-PRO devices to this module, titled ESS-PRO.
    /// </summary>
    public class EssProModule : DeviceModule<SelneRia.Devices.SoundDevice>
    {
        public EssProModule()
            : base()
        {
            base.SetTitle("ESS-PRO", null);
        }

        public override string HostString
        {
            get { return NavigateUrl.HOST_DEVICE_ESS_PRO; }
        }
    }
}
