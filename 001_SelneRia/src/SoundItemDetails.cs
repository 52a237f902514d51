/*
 * Holds one catalog sound as read from a sound element; categories point at it by Id, and File
 * describes the downloadable package by name, length and hash.
 */
using System;

namespace SelneRia
{
    /// <summary>
    /// 目录中一个声音的详细信息。
    /// </summary>
    public class SoundItemDetails
    {
        public Guid Id { get; set; }

        public string IdString
        {
            // Formatting is left to ResourceService, so this text follows whatever that method
            // does with Id.
            get { return ResourceService.GetIdString(Id); }
        }

        public string Name { get; set; }
        public string Description { get; set; }
        public string Publisher { get; set; }
        public int Revision { get; set; }
        public DateTime Timestamp { get; set; }
        public VehicleTypes VehicleTypes { get; set; }

        /// <summary>
        /// 包含的声音轨道（engine、brake、turbo、custom……）。
        /// </summary>
        public string[] Tracks { get; set; }
        public SoundFile File { get; set; }
        public bool Visible { get; set; }

        public class SoundFile
        {
            public string Name { get; set; }
            public long Length { get; set; }
            public string Hash { get; set; }
        }
    }
}
