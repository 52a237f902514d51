namespace SelneRia.UI.Devices.EssVersion1
{
    /// <summary>
    /// Binds first-generation ESS One devices to this module, titled ESS ONE.
    /// </summary>
    public class EssOneModule : DeviceModule<SelneRia.Devices.SoundDevice>
    {
        public EssOneModule()
            : base()
        {
            base.SetTitle("ESS ONE", null);
        }

        public override string HostString
        {
            get { return NavigateUrl.HOST_DEVICE_ESS_ONE; }
        }
    }
}
