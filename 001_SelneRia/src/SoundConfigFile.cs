using System;

namespace SelneRia
{
    /// <summary>
    /// The sound settings block that a sound package carries; it is handed to the device together
    /// with the sound data when the sound is written.
    /// </summary>
    public class SoundConfigFile
    {
        public SoundConfigFile()
        {
            this.Data = new byte[0];
        }

        /// <summary>
        /// The block as read from the package.
        /// </summary>
        public byte[] Data { get; private set; }

        /// <summary>
        /// Takes a copy of count bytes from offset.
        /// </summary>
        public void FromBytes(byte[] buffer, int offset, int count)
        {
            byte[] data = new byte[count];
            Array.Copy(buffer, offset, data, 0, count);
            this.Data = data;
        }
    }
}
