/*
 * Holds one named audio clip: a Guid identifier, a display name and its raw byte content, all
 * settable.
 */
using System;

namespace SelneRia {
    public class AudioTrack {
        public string Name { get;  set; }
        public Guid Id { get; set; }
        public byte[] Data { get; set; }

        public AudioTrack(Guid id, string name, byte[] data) {
            this.Id = id;
            this.Name = name;
            this.Data = data;
        }
    }
}
