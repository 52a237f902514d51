/*
 * Defines a SoundDeviceV2 device module whose constructor sets the title "ESS ONE+" and whose
 * HostString always returns one fixed host string.
 */
namespace SelneRia.UI.Devices.EssVersion2
{
    using SelneRia.Devices;
    using SelneRia.UI.Devices;

    public class EssOnePlusModule : DeviceModule<SoundDeviceV2>
    {
        public EssOnePlusModule()
            : base()
        {
            base.SetTitle("ESS ONE+", null);
        }
        public override string HostString
        {
            get
            {
                return "ess.vehicle.onex";
            }
        }
    }
}
