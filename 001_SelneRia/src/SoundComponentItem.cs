/*
 * Holds the ID, audio type and name of one sound component assigned to a vehicle. IdString gives
 * the ID as 32 hex digits with no hyphens, in lower case.
 */
using System;

namespace SelneRia
{
    public class SoundComponentItem
    {
        public Guid Id { get; private set; }
        public AudioType AudioType { get; private set; }
        public string Name { get; private set; }

        public SoundComponentItem(Guid id, AudioType audioType, string name)
        {
            this.Id = id;
            this.AudioType = audioType;
            this.Name = name;
        }

        public string IdString { get { return Id.ToString("N").ToLower(); } }
    }
}
