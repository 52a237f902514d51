/*
 * Turns a raw sound-component byte block into a typed object. The static factory picks a subclass
 * by SoundComponentType. Each subclass keeps the raw bytes and decodes its own fields from fixed
 * offsets in its constructor. Every layout starts with a 20-byte UTF-8 name padded with NUL bytes.
 * Multi-byte values are read through one shared BitFormatter.
 */
using System;
using System.Linq;
using System.Text;
using Brivono.Utils;

namespace SelneRia
{
    public abstract class SoundComponent
    {
        public SoundComponent(byte[] rawData)
        {
            this.rawData = rawData;
        }

        private readonly byte[] rawData;
        public byte[] RawData
        {
            get { return rawData; }
        }

        /// <summary>
        /// Reverse, Warning, HighSpeed, LeaveSeatWarn, TurnSignal, Lock, Unlock and Custom all
        /// share the custom layout. A type not listed in the switch leaves comp null, and null is
        /// returned.
        /// </summary>
        public static SoundComponent FromBytes(SoundComponentType type, byte[] rawData)
        {
            SoundComponent comp = null;

            switch (type)
            {
                case SoundComponentType.Preview:
                    comp = new PreviewSoundComponent(rawData);
                    break;
                case SoundComponentType.Engine:
                    comp = new EngineSoundComponent(rawData);
                    break;
                case SoundComponentType.Brake:
                    comp = new BrakeSoundComponent(rawData);
                    break;
                case SoundComponentType.Turbo:
                    comp = new TurboSoundComponent(rawData);
                    break;
                case SoundComponentType.Reverse:
                case SoundComponentType.Warning:
                case SoundComponentType.HighSpeed:
                case SoundComponentType.LeaveSeatWarn:
                case SoundComponentType.TurnSignal:
                case SoundComponentType.Lock:
                case SoundComponentType.Unlock:
                case SoundComponentType.Custom:
                    comp = new CustomSoundComponent(rawData);
                    break;
            }

            return comp;
        }

        #region audio parser

        /// <summary>
        /// One formatter instance is shared by every subclass for reading Int16 and UInt16 values
        /// from the raw data.
        /// </summary>
        protected static readonly Brivono.Utils.BitFormatter formatter = new Brivono.Utils.BitFormatter(false);

        #endregion
    }

    public class PreviewSoundComponent : SoundComponent
    {
        public PreviewSoundComponent(byte[] rawData) : base(rawData) { }
    }

    public class EngineSoundComponent : SoundComponent
    {
        /// <summary>
        /// Decodes at fixed positions: name at 0, audio counts at 20 and 21, up to 40 audio indexes
        /// from 22, torque table of 20 shorts at 354 to 394, overload flag at 394, gearbox record
        /// at 396, and throttle-down response at 428. A shorter buffer fails when a read runs past
        /// its end.
        /// </summary>
        public EngineSoundComponent(byte[] rawData) : base(rawData)
        {
            int offset = 0;

            offset = 0;
            // Takes exactly 20 bytes and trims trailing NULs, so a name that fills all 20 bytes
            // keeps its full length.
            this.Name = Encoding.UTF8.GetString(rawData, offset, 20).TrimEnd('\0');
            offset += 20;

            #region parse audios

            // Each array is sized by its count even when not all entries are read below, so unread
            // entries stay 0.
            byte forwardAudioCount = rawData[offset]; offset++;
            byte backwardAudioCount = rawData[offset]; offset++;
            ForwardAudios = new short[forwardAudioCount];
            BackwardAudios = new short[backwardAudioCount];
            // Forward and backward indexes share one area of 40 Int16 slots, 80 bytes from 22 to
            // 102. Forward entries come first.
            for (var i = 0; i < Math.Min(ForwardAudios.Length, 40); i++)
            {
                ForwardAudios[i] = formatter.GetInt16(rawData, offset); offset += 2;
            }
            // Backward entries fill only what forward left of the 40 slots. With counts 30 and 15,
            // all 30 forward entries are read, then 10 backward, and the last 5 backward stay 0.
            // If forward is 40 or more the limit is zero or negative and none are read.
            for (var i = 0; i < Math.Min(BackwardAudios.Length, 40 - ForwardAudios.Length); i++)
            {
                BackwardAudios[i] = formatter.GetInt16(rawData, offset); offset += 2;
            }

            #endregion

            #region parse torque table

            offset = 102;

            #region shift

            #region mechanical

            offset = 262;

            #region manual
            offset = 342;

            #region automatic

            offset = 346;
            offset = 348;
            offset = 352;
            offset = 354;

            #region gearbox
            #endregion

            #endregion

            #endregion

            #endregion

            #endregion

            // Read from offset 354: 20 values times 2 bytes end at 394, where the overload flag is
            // read next.
            TorqueParameters = new short[20];
            for (var i = 0; i < TorqueParameters.Length; i++)
            {
                TorqueParameters[i] = formatter.GetInt16(rawData, offset); offset += 2;
            }

            offset = 394;

            #region overload

            OverloadSupported = rawData[offset] != 0; offset++;

            #region throttle curve
            offset = 396;

            #region parse gearbox data
            // The gearbox record takes 8 bytes (396 to 404). The offset is then set to 428
            // whatever FromBytes returned, so the throttle value is always taken from 428.
            Gearbox = GearboxConfig.FromBytes(formatter, rawData, ref offset);
            offset = 428;
            #endregion

            ThrottleDownResponse = formatter.GetUInt16(rawData, offset); offset += 2;

            #endregion

            #endregion
            #endregion
        }

        #region normal

        public string Name { get; set; }

        #endregion

        #region audio

        public short[] ForwardAudios { get; set; }
        public short[] BackwardAudios { get; set; }

        #endregion

        #region motor

        public short[] TorqueParameters { get; set; }
        public bool OverloadSupported { get; set; }

        #region throttle curve

        public ushort ThrottleDownResponse { get; set; }

        #endregion

        #endregion

        #region gearbox

        public GearboxConfig Gearbox { get; set; }

        #endregion
    }

    public class BrakeSoundComponent : SoundComponent
    {
        public BrakeSoundComponent(byte[] rawData)
            : base(rawData)
        {
            int offset = 0;

            offset = 0;
            this.Name = Encoding.UTF8.GetString(rawData, offset, 20).TrimEnd('\0');
            offset += 20;

            // Brake fields sit at 100 and 101, after the name. Bytes 20 to 99 are not decoded
            // here.
            offset = 100;
            this.BreakCondition1 = rawData[offset]; offset++;
            this.BreakCondition2 = rawData[offset]; offset++;

        }

        #region normal

        public string Name { get; set; }

        #endregion

        #region brake

        public byte BreakCondition1 { get; set; }
        public byte BreakCondition2 { get; set; }

        #endregion
    }

    public class TurboSoundComponent : SoundComponent
    {
        public TurboSoundComponent(byte[] rawData)
            : base(rawData)
        {
            int offset = 0;

            offset = 0;
            this.Name = Encoding.UTF8.GetString(rawData, offset, 20).TrimEnd('\0');
            offset += 20;
        }

        #region normal

        public string Name { get; set; }

        #endregion
    }

    public class CustomSoundComponent : SoundComponent
    {
        public CustomSoundComponent(byte[] rawData)
            : base(rawData)
        {
            int offset = 0;

            offset = 0;
            this.Name = Encoding.UTF8.GetString(rawData, offset, 20).TrimEnd('\0');
            offset += 20;

            offset = 20;

            offset = 24;

            // Loop flag at 100 and whole-segment flag at 101 are true for any non-zero byte. The
            // play count is the raw byte at 102.
            offset = 100;
            this.PlayLoopEnabled = rawData[offset] != 0; offset++;
            this.PlayWholeSegment = rawData[offset] != 0; offset++;
            this.PlayCount = rawData[offset]; offset++;
        }

        #region normal

        public string Name { get; set; }

        #endregion

        #region others

        public bool PlayLoopEnabled { get; set; }
        public bool PlayWholeSegment { get; set; }
        public byte PlayCount { get; set; }

        #endregion
    }
}
