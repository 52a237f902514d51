/*
 * Keeps a sound resource's product type and component types as text in the inherited Metadata, so
 * they read back wherever that metadata goes; getters parse the text with Enum.Parse.
 */
using System;
using System.Linq;

namespace SelneRia
{
    /// <summary>
    /// 声音资源。适用的产品类型和包含的声音组件存放在元数据中，
    /// 因此发布后从服务器的元数据也能读出。
    /// </summary>
    public class AudioResource : Resource
    {
        public const string TYPE = "audio";

        public AudioResource()
        {
            this.Type = TYPE;
        }

        public VehicleTypes ProductType
        {
            get
            {
                string value;
                // A missing key gives VehicleTypes.None; text that names no member throws.
                return this.Metadata.TryGetValue("ProductType", out value) ? (VehicleTypes)Enum.Parse(typeof(VehicleTypes), value) : VehicleTypes.None;
            }
            set { this.Metadata["ProductType"] = value.ToString(); }
        }

        public SoundComponentType[] ComponentTypes
        {
            get
            {
                string value;
                if (!this.Metadata.TryGetValue("ComponentTypes", out value) || value.Length == 0) return new SoundComponentType[0];
                return value.Split(',').Select(s => (SoundComponentType)Enum.Parse(typeof(SoundComponentType), s.Trim())).ToArray();
            }
            // Names are joined with commas; the getter splits, trims and parses each one back, and
            // an empty value gives an empty array.
            set { this.Metadata["ComponentTypes"] = string.Join(",", value); }
        }
    }
}
