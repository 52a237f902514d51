namespace SelneRia
{
    /// <summary>
    /// The data a module model is made with: the model itself.
    /// </summary>
    public class DeviceFactoryData
    {
        public DeviceFactoryData(DeviceModel model)
        {
            this.Model = model;
        }

        public DeviceModel Model { get; private set; }
    }
}
