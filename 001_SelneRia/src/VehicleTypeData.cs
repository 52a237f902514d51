/*
 * Keeps a fixed registry of vehicle types with display captions and converts VehicleTypes flag
 * values to and from text. The serialized form uses each enum member's EnumMember attribute value,
 * read by reflection, joined with "|". The display form joins the registered captions with " / ".
 * Parse accepts the serialized form, ignores unknown parts, and also accepts "vehicle" in any
 * case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Reflection;

namespace SelneRia
{
    public class VehicleTypeData
    {
        /// <summary>
        /// Filled once by the static constructor with exactly three entries, Vehicle, Aircraft and
        /// Boat, keyed by type; nothing else adds to it.
        /// </summary>
        private static readonly Dictionary<VehicleTypes, VehicleTypeData> dic = new Dictionary<VehicleTypes, VehicleTypeData>();

        public VehicleTypes Type { get; private set; }
        public string Caption { get; private set; }

        private VehicleTypeData(VehicleTypes type, string caption)
        {
            this.Type = type;
            this.Caption = caption;
        }

        public override string ToString()
        {
            return this.Caption;
        }

        static VehicleTypeData()
        {
            var items = new[] { 
                new VehicleTypeData(VehicleTypes.Vehicle, "Car"), 
                new VehicleTypeData(VehicleTypes.Aircraft, "Aircraft"), 
                new VehicleTypeData(VehicleTypes.Boat, "Boat") 
            };

            foreach (VehicleTypeData item in items) dic.Add(item.Type, item);
        }

        /// <summary>
        /// Exposes the dictionary's live value collection, so callers see the three registered
        /// entries without a copy being made.
        /// </summary>
        public static ICollection<VehicleTypeData> Items
        {
            get { return dic.Values; }
        }

        #region string <-> VehicleType

        /// <summary>
        /// Finds the enum member by its name and returns its EnumMember attribute Value. It returns
        /// null when the member has no such attribute, and FormatToArray then adds that null to its
        /// list.
        /// </summary>
        private static string GetItemString(VehicleTypes enumVal)
        {
            var member = typeof(VehicleTypes).GetMember(enumVal.ToString())
                .FirstOrDefault();

            var attribute = member == null ? null
                : member.GetCustomAttributes(false).OfType<EnumMemberAttribute>().FirstOrDefault();
            if (attribute == null) return null;

            return attribute.Value;
        }

        /// <summary>
        /// Walks every defined enum value except None and All and keeps those whose bits are all
        /// set in value. So a combined value yields one string per single type it contains.
        /// </summary>
        public static string[] FormatToArray(VehicleTypes value)
        {
            var list = new List<string>();
            foreach (VehicleTypes type in Enum.GetValues(typeof(VehicleTypes)))
            {
                if (type == VehicleTypes.None || type == VehicleTypes.All) continue;
                if ((value & type) == type)
                {
                    list.Add(GetItemString(type));
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Joins the strings with "|" and no trailing separator. An empty result from FormatToArray
        /// gives "". Parse(string) splits on the same character, so the output parses back.
        /// </summary>
        public static string Format(VehicleTypes value)
        {
            var array = FormatToArray(value);
            var sb = new StringBuilder();
            foreach (var item in array)
            {
                if (sb.Length > 0) sb.Append("|");
                sb.Append(item);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Uses only the three registered types and their captions. If value has Vehicle and Boat
        /// set, it gives "Car / Boat", in the dictionary's enumeration order.
        /// </summary>
        public static string FormatFriendlyString(VehicleTypes value)
        {
            var sb = new StringBuilder();

            foreach (var d in dic)
            {
                if (d.Key == VehicleTypes.None || d.Key == VehicleTypes.All) continue;

                if ((value & d.Key) == d.Key)
                {
                    if (sb.Length > 0) sb.Append(" / ");
                    sb.Append(d.Value.Caption);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Null or empty input gives None. Each part is ORed into the result, so repeated parts add
        /// nothing, and a part matching no attribute value is skipped.
        /// </summary>
        public static VehicleTypes Parse(string[] array)
        {
            if (array == null || array.Length < 1) return VehicleTypes.None;

            VehicleTypes result = VehicleTypes.None;
            foreach (var value in array)
            {
                if (String.IsNullOrEmpty(value)) continue;

                // "vehicle" is matched directly, in any letter case, before the attribute lookup.
                if (String.Equals("vehicle", value, StringComparison.OrdinalIgnoreCase))
                {
                    result |= VehicleTypes.Vehicle;
                    continue;
                }

                foreach (VehicleTypes type in Enum.GetValues(typeof(VehicleTypes)))
                {
                    if (String.Equals(GetItemString(type), value, StringComparison.OrdinalIgnoreCase))
                    {
                        result |= type;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// A null string gives None. Each "|"-separated part is matched on its own, so "vehicle"
        /// yields Vehicle, and an empty input gives one empty part, which is skipped.
        /// </summary>
        public static VehicleTypes Parse(string input)
        {
            return Parse(input == null ? null : input.Split('|'));
        }

        #endregion
    }
}
