/*
 * Holds the gearbox shift settings of an engine sound and reads or writes them as a fixed 8-byte
 * record. The record is one flag byte, shift count, two percentages, then two UInt16 delays
 * written by the supplied BitFormatter. A first byte of 0xFF means the record carries no settings.
 */
using System;
using Brivono.Utils;

namespace SelneRia
{
    public struct GearboxConfig
    {
        /// <summary>
        /// Defaults used both for new configs and whenever a record is marked with 0xFF: enabled, 4
        /// shifts, 100% and 58%, delays of 4000 and 1000.
        /// </summary>
        public static GearboxConfig CreateNew()
        {
            return new GearboxConfig()
            {
                Enabled = true,
                ShiftNumber = 4,
                ShiftUpSpeedPercent = 100,
                ShiftFinishSpeedPercent = 58,
                ShiftUpDelay = 4000,
                ShiftDownDelay = 1000
            };
        }

        public bool Enabled;
        public byte ShiftNumber;
        public byte ShiftUpSpeedPercent;
        public byte ShiftFinishSpeedPercent;
        public UInt16 ShiftUpDelay;
        public UInt16 ShiftDownDelay;

        /// <summary>
        /// Reads one record at offset and advances offset past it, so the caller can keep parsing
        /// from there. When the first byte is 0xFF, the remaining bytes are not read: the defaults
        /// from CreateNew are returned and offset still moves by the full 8. Any other non-zero
        /// flag byte counts as enabled.
        /// </summary>
        public static GearboxConfig FromBytes(BitFormatter formatter, byte[] buffer, ref int offset)
        {
            GearboxConfig config = GearboxConfig.CreateNew();

            //0xFF: disable wgpt
            if (buffer[offset] == 0xFF)
            {
                offset += 8;
                return config;
            }
            config.Enabled = buffer[offset] != 0; offset += 1;//Config flag
            config.ShiftNumber = buffer[offset]; offset += 1;//Shift counts
            config.ShiftUpSpeedPercent = buffer[offset]; offset += 1;//Speed up shift condition
            config.ShiftFinishSpeedPercent = buffer[offset]; offset += 1;//shift complete condition
            config.ShiftUpDelay = formatter.GetUInt16(buffer, offset); offset += 2;//shift up time 
            config.ShiftDownDelay = formatter.GetUInt16(buffer, offset); offset += 2;//hsift down time 

            return config;
        }

        /// <summary>
        /// Writes fields in the order FromBytes reads them. The flag is written as 1 or 0, so this
        /// never produces the 0xFF marker. Offset grows by the count each FormatUInt16 call
        /// returns.
        /// </summary>
        public void ToBytes(BitFormatter formatter, byte[] buffer, ref int offset)
        {
            buffer[offset] = (byte)(this.Enabled ? 1 : 0); offset += 1;
            buffer[offset] = this.ShiftNumber; offset += 1;
            buffer[offset] = this.ShiftUpSpeedPercent; offset += 1;
            buffer[offset] = this.ShiftFinishSpeedPercent; offset += 1;
            offset += formatter.FormatUInt16(buffer, offset, this.ShiftUpDelay);
            offset += formatter.FormatUInt16(buffer, offset, this.ShiftDownDelay);
        }
    }
}
