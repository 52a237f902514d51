/*
 * Defines the ESS-PRO 2 module for SoundDeviceV3, setting its title and reporting host string
 * ess.vehicle.pro2.
 */
namespace SelneRia.UI.Devices.EssVersion3
{
	public class EssPro2Module : SelneRia.UI.Devices.EssVersion2.DeviceModule<SelneRia.Devices.SoundDeviceV3>
	{
		public EssPro2Module()
			: base()
		{
			this.SetTitle("ESS-PRO 2");
		}

		public override string HostString
		{
			get { return "ess.vehicle.pro2"; }
		}
	}
}
