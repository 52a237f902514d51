using System;

namespace SelneRia.Services
{
    /// <summary>
    /// A speaker preset: its id, brand and name, and the left and right channel levels it sets.
    /// </summary>
    public class SoundBoxInformation
    {
        public SoundBoxInformation(Guid guid, string brand, string name, byte leftChannel, byte rightChannel)
        {
            this.Guid = guid;
            this.Brand = brand;
            this.Name = name;
            this.LeftChannel = leftChannel;
            this.RightChannel = rightChannel;
        }

        public Guid Guid { get; private set; }
        public string Brand { get; private set; }
        public string Name { get; private set; }
        public byte LeftChannel { get; private set; }
        public byte RightChannel { get; private set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Brand) ? Name : Brand + " " + Name;
        }
    }
}
