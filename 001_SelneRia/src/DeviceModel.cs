/*
 * Describes a device model whose 32-bit id packs a series code in the upper 16 bits and a sub-id
 * in the lower 16; the top byte of that series code is the protocol-version device type. Create is
 * the entry point. It resolves a model either from an explicit id or, when the id or vehicle type
 * is missing, from a table keyed by firmware id and region. It then rejects ids outside a fixed
 * set unless advanced mode is on, and stamps the product id and default language. GetFullId and
 * ParseFullId are inverse packers used by the two constructors.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Brivono;

namespace SelneRia {
    public class DeviceModel {
        private readonly uint id;
        private readonly string name;
        /// <summary>
        /// Not readonly because Create replaces the name of a table-derived model with the caller's
        /// or the enum-derived friendly name.
        /// </summary>
        private string friendlyName;
        private readonly ProtocalVersion deviceType;
        private readonly DeviceType series;
        private readonly ushort subId;

        /// <summary>
        /// Splits the packed id into device type, series and sub-id, so all three stay consistent
        /// with Id.
        /// </summary>
        public DeviceModel(uint id, string name, string friendlyName) {
            this.id = id;
            this.name = name;
            this.friendlyName = friendlyName;
            ParseFullId(id, out deviceType, out series, out subId);
        }

        /// <summary>
        /// Builds the packed id from series and sub-id. The device type is taken from the high byte
        /// of the series, the same byte ParseFullId reads from bits 24–31.
        /// </summary>
        private DeviceModel(DeviceType series, ushort subId, string name, string friendlyName) {
            this.id = GetFullId(series, subId);
            this.name = name;
            this.friendlyName = friendlyName;
            deviceType = (ProtocalVersion)(byte)((ushort)series >> 8);
            this.series = series;
            this.subId = subId;
        }

        public uint Id {
            get { return id; }
        }

        public string Name {
            get { return name; }
        }

        public string FriendlyName {
            get { return friendlyName; }
        }

        public ProtocalVersion DeviceType {
            get { return deviceType; }
        }

        public DeviceType Series {
            get { return series; }
        }

        public uint SubId {
            get { return subId; }
        }

        /// <summary>
        /// Set only by Create, after the model has passed the advanced-mode check.
        /// </summary>
        public FirmwareId ProductId { get; private set; }

        public VehicleTypes VehicleType { get; set; }

        public string DefaultLanguage { get; set; }

        /// <summary>
        /// Example: series 0x0305 with sub-id 0x0007 gives 0x03050007. The ushort cast keeps the
        /// series to 16 bits before the shift.
        /// </summary>
        public static uint GetFullId(DeviceType series, ushort subId) {
            return (uint)(ushort)series << 16 | subId;
        }

        /// <summary>
        /// Inverse of GetFullId: 0x03050007 yields device type 0x03, series 0x0305 and sub-id
        /// 0x0007, so device type and series share the top byte.
        /// </summary>
        public static void ParseFullId(uint modelId, out ProtocalVersion deviceType, out DeviceType series, out ushort subId) {
            deviceType = (ProtocalVersion)(byte)((modelId >> 24) & 0xff);
            series = (DeviceType)(ushort)((modelId >> 16) & 0xffff);
            subId = (ushort)(modelId & 0xffff);
        }

        /// <summary>
        /// Looks up the enum field by the value's name and returns its EnumMember Value. It returns
        /// null when no field has that name or the field carries no such attribute.
        /// </summary>
        public static string GetEnumMemberAttrValue<T>(T enumVal) {
            var memInfo = typeof(T).GetMember(enumVal.ToString()).FirstOrDefault(); //requires System.Reflection
            var attr = memInfo?.GetCustomAttributes(false).OfType<EnumMemberAttribute>().FirstOrDefault();
            return attr?.Value;
        }

        /// <summary>
        /// Maps a firmware id to its primary model. Only EssVehicleOneX and EssVehicleOneX2 depend
        /// on the region, and an unlisted firmware id throws NotSupportedException. The DeviceModel
        /// itself comes from DeviceModelAttribute.From on the chosen enum value.
        /// </summary>
        private static DeviceModel GetPrimaryModel(FirmwareId productId, RegionId region) {
            DevicePrimaryModel model;
            switch (productId) {
                case FirmwareId.EssVehiclePro:
                    model = DevicePrimaryModel.EssPro;
                    break;
                case FirmwareId.EssVehicleOne:
                    model = DevicePrimaryModel.EssOne;
                    break;
                case FirmwareId.EssVehicleTT:
                    model = DevicePrimaryModel.EssOneTT;
                    break;
                case FirmwareId.EssVehicleGalrilor:
                    model = DevicePrimaryModel.EssOneGalrilor;
                    break;
                case FirmwareId.EssAircraft:
                    model = DevicePrimaryModel.EssAir;
                    break;
                case FirmwareId.EssAircraft2017:
                    model = DevicePrimaryModel.EssAir_2017;
                    break;
                case FirmwareId.EssVehicleOneX:
                    if (region == RegionId.TorviTec) {
                        model = DevicePrimaryModel.EssOnexTorviTec;
                    } else {
                        model = DevicePrimaryModel.EssOnex;
                    }
                    break;
                case FirmwareId.EssVehicleMini:
                    model = DevicePrimaryModel.EssOnexMini;
                    break;
                case FirmwareId.EssVehicleRTR:
                    model = DevicePrimaryModel.EssOnexRtr;
                    break;
                case FirmwareId.EssVehicleRtrNoLink:
                    model = DevicePrimaryModel.EssOnexRtrNolink;
                    break;
                case FirmwareId.EssObtevel:
                    model = DevicePrimaryModel.EssObtevel;
                    break;
                case FirmwareId.EssVehicleOneX2:
                    if (region == RegionId.Japan) {
                        model = DevicePrimaryModel.EssOnex2Japanese;
                    } else {
                        model = DevicePrimaryModel.EssOnex2;
                    }
                    break;
                case FirmwareId.EssVehicleRtrNoLink2:
                    model = DevicePrimaryModel.EssOnex2RtrNolink;
                    break;
                case FirmwareId.Ess3in1:
                    model = DevicePrimaryModel.EssOnex2Torvebex;
                    break;
                case FirmwareId.EssBoat:
                    model = DevicePrimaryModel.EssBoat;
                    break;
                default:
                    throw new NotSupportedException();
            }
            return DeviceModelAttribute.From(model);
        }

        /// <summary>
        /// When either modelId or vehicleType is null, the table path is taken and modelName is not
        /// used. Both must be supplied to build a model from the raw id.
        /// </summary>
        public static DeviceModel Create(FirmwareId productId, RegionId region, string modelFriendlyName, uint? modelId = null, string modelName = null, VehicleTypes? vehicleType = null, string defaultLanguage = null) {
            // An empty friendly name falls back to the firmware id's enum name, so the table
            // model's name is normally replaced below.
            if (string.IsNullOrEmpty(modelFriendlyName)) {
                modelFriendlyName = EnumHelper.GetName(productId);
            }
            DeviceModel deviceModel = null;
            if (modelId == null || vehicleType == null) {
                deviceModel = GetPrimaryModel(productId, region);
                if (!string.IsNullOrEmpty(modelFriendlyName)) {
                    deviceModel.friendlyName = modelFriendlyName; //使用从固件读取的型号！
                }
            } else {
                deviceModel = new DeviceModel(modelId.Value, modelName, modelFriendlyName) {
                    VehicleType = vehicleType.Value
                };
            }
            // Outside advanced mode only four model ids are accepted. Any other id throws
            // NotSupportedException after the model is built, so nothing is returned.
            if (!GlobalSettings.Default.AdvancedMode &&
                deviceModel.id != 16908291u &&
                deviceModel.id != 33619987u &&
                deviceModel.id != 33619997u &&
                deviceModel.id != 33619998u
                ) {
                throw new NotSupportedException();
            }
            deviceModel.ProductId = productId;
            // For this one id the default language is forced to ja-JP and the defaultLanguage
            // argument is ignored. Every other id takes the argument, which may be null.
            if (33619980u == deviceModel.id) {
                deviceModel.DefaultLanguage = "ja-JP";
            } else {
                deviceModel.DefaultLanguage = defaultLanguage;
            }
            return deviceModel;
        }
    }
}
