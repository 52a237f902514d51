/*
 * Attaches model metadata (vehicle type, name, friendly name) to enum members and turns a primary
 * or custom model code into a DeviceModel by reading the attribute off the matching member. Both
 * From overloads share one reflection lookup and throw NotSupportedException when the member
 * carries no attribute.
 */
using System;
using System.Reflection;
using System.Linq;

namespace SelneRia {
    public class DeviceModelAttribute : Attribute {
        public VehicleTypes VehicleType { get; set; }
        public string Name { get; set; }
        public string FriendlyName { get; set; }

        public DeviceModelAttribute(VehicleTypes vehicleType, string name, string friendlyName) {
            this.VehicleType = vehicleType;
            this.Name = name;
            this.FriendlyName = friendlyName;
        }

        /// <summary>
        /// Finds the member by the value's name, so a value with no named member, which ToString
        /// renders as a number, finds nothing and yields null.
        /// </summary>
        private static DeviceModelAttribute GetDeviceModelAttrValue<T>(T enumVal) {
            var memInfo = typeof(T).GetMember(enumVal.ToString()).FirstOrDefault();
            if(memInfo == null) {
                return null;
            }
            return memInfo.GetCustomAttributes(false).OfType<DeviceModelAttribute>().FirstOrDefault();
        }

        public static DeviceModel From(DevicePrimaryModel code) {
            var dma = GetDeviceModelAttrValue(code);
            if(dma == null) {
                throw new NotSupportedException();
            }
            // The numeric enum value becomes the model id.
            return new DeviceModel((uint)code, dma.Name, dma.FriendlyName) { VehicleType = dma.VehicleType };
        }

        public static DeviceModel From(DeviceCustomModel code) {
            var dma = GetDeviceModelAttrValue(code);
            if(dma == null) {
                throw new NotSupportedException();
            }
            return new DeviceModel((uint)code, dma.Name, dma.FriendlyName) { VehicleType = dma.VehicleType };
        }
    }
}
