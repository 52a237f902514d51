/*
 * Builds one binary custom sound resource from an ordered list of audio clips plus loop settings,
 * and copies those settings and clips to and from a SoundComponentDocument. Build first fills a
 * 512-byte header with the name, a 6-byte size and start-sector entry per clip, the loop flags and
 * the clip count. It then writes each clip re-packed from 4 input bytes to 3 output bytes and
 * zero-padded to a 512-byte sector. Header sizes come from a first pass over the files and the
 * data from a second, so the files must not change in between. The defaults are loop enabled,
 * partial segment and one loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SelneRia.ResourceBuilder
{
    /// <summary>
    /// Unlike the brake source, this header carries loop flags at bytes 100 to 102 instead of
    /// thresholds.
    /// </summary>
    public class CustomSoundComponentSource : SoundComponentSource
    {
        /// <summary>
        /// Backing list for RawAudios. List order fixes each clip's header slot and its position in
        /// the output.
        /// </summary>
        private readonly List<AudioClip> listAudios = new List<AudioClip>();

        /// <summary>
        /// Get or set whether the loop is enabled.
        /// </summary>
        public bool LoopEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set whether the loop plays the entire sound effect.
        /// </summary>
        public bool WholeSegment
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the loop count.
        /// </summary>
        public byte LoopCount
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomSoundComponentSource"/> class.
        /// </summary>
        public CustomSoundComponentSource()
            : this(false, true, 1)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomSoundComponentSource"/> class.
        /// </summary>
        /// <param name="wholeSegment">Whether the loop plays the entire sound effect.</param>
        /// <param name="loopEnabled">Whether the loop is enabled.</param>
        /// <param name="loopCount">The loop count.</param>
        public CustomSoundComponentSource(bool wholeSegment, bool loopEnabled, byte loopCount, params AudioClip[] audios)
            : base(SoundComponentType.Custom)
        {
            // The parameter order is wholeSegment before loopEnabled. The default constructor's
            // (false, true, 1) therefore means a partial segment, loop enabled and a count of 1.
            WholeSegment = wholeSegment;
            LoopEnabled = loopEnabled;
            LoopCount = loopCount;

            // A null or empty params array leaves the list empty, and Build throws until clips are
            // added.
            if (audios != null && audios.Length != 0)
                listAudios.AddRange(audios);
        }

        /// <summary>
        /// Uses the same size rule as the data loop in Build. For example, 2000 or 2002 input bytes
        /// give 1500 output bytes, and 2001 gives 1497.
        /// </summary>
        private static int GetFileLength16To12(int FileLength16bit)
        {
            int FileLength12bit = 0;
            if (FileLength16bit % 4 == 0)
            {
                FileLength12bit = FileLength16bit / 4 * 3;
            }
            else
            {
                FileLength12bit = (FileLength16bit - 2) / 4 * 3;

            }
            return FileLength12bit;
        }
        /// <summary>
        /// Maps 4 input bytes to 3 with wrapping byte arithmetic: input 1 plus 49, input 3 XOR 85,
        /// and the high nibbles of inputs 0 and 2 joined, plus 117. For example, 12 34 56 78 (hex)
        /// becomes 65 2D 8A.
        /// </summary>
        private static void ChangeData16To12(byte[] Ori, byte[] Changed)
        {
            Changed[0] = (byte)(Ori[1] + (byte)49);
            Changed[1] = (byte)(Ori[3] ^ (byte)85);
            Changed[2] = (byte)((Ori[0] & (byte)240 | Ori[2] >> 4 & (byte)15) + 117);
        }

        public override void Build(string name, Stream outputStream)
        {
            // 记录开始的位置.
            long startPos = outputStream.Position;


            // This check runs before the header is built, so nothing reaches the stream when the
            // list is empty.
            if (RawAudios.Count < 1)
            {
                throw new Exception("特殊音效的音频列表不能空。");
            }

            // 音效头参数数据
            byte[] head = new byte[512];

            // 清空
            Array.Clear(head, 0, 512);

            byte[] nameByte = Encoding.UTF8.GetBytes(name);

            // At most 20 UTF-8 bytes of the name go into header bytes 0 to 19, because the loop
            // stops after writing index 19. A multi-byte character can be cut at that point.
            for (int i = 0; i < nameByte.Length; i++)
            {
                head[i] = nameByte[i];
                if (i == 19)
                {
                    break;
                }
            }



            // 20】每一个音效参数区域占6字节，分别是4字节音效文件大小，2字节音效数据存储的开始扇区
            int final_sector = 1;
            // 遍历所有音效文件
            for (int i = 0; i < RawAudios.Count; i++)
            {
                // 获取字节长度
                FileStream wavefile = new FileStream(RawAudios[i].Audio.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // Entry i starts at byte 20 + 6*i and holds 4 bytes of converted length and 2
                // bytes of start sector, both big-endian. Sector 0 is the header, so the first
                // clip starts at sector 1.
                int file_length = GetFileLength16To12((int)wavefile.Length);
                // 存储文件大小
                head[20 + i * 6 + 0] = ((byte)((file_length >> 24) & 0xFF));
                head[20 + i * 6 + 1] = ((byte)((file_length >> 16) & 0xFF));
                head[20 + i * 6 + 2] = ((byte)((file_length >> 8) & 0xFF));
                head[20 + i * 6 + 3] = ((byte)((file_length >> 0) & 0xFF));
                // 存储开始扇区
                head[20 + i * 6 + 4] = ((byte)((final_sector >> 8) & 0xFF));
                head[20 + i * 6 + 4 + 1] = ((byte)((final_sector >> 0) & 0xFF));
                // 计算下一个文件存储开始扇区位置
                final_sector += file_length / 512;
                // Rounds up to whole sectors. Example: a 1500-byte clip starting at sector 1 takes
                // sectors 1 to 3, and the next clip starts at 4.
                if ((file_length % 512) != 0)
                {
                    final_sector += 1;
                }
                wavefile.Close();
            }

            // Byte 101 holds the whole-segment flag and byte 100 the loop flag. Byte 102 receives
            // LoopCount only when looping is disabled; with looping enabled it stays 0 from the
            // earlier clear. Example: loop off, whole segment on and count 3 write 00 01 03 at
            // bytes 100 to 102.
            head[101] = WholeSegment ? (byte)1 : (byte)0;
            if (LoopEnabled)
            {
                head[100] = (byte)1;
            }
            else
            {
                head[100] = (byte)0;
                head[102] = LoopCount;
            }

            // The clip count is a single byte at the last header position, taken modulo 256.
            head[511] = (byte)RawAudios.Count;

            // 写文件头参数
            outputStream.Write(head, 0, 512);

            // 写音效数据
            for (int i = 0; i < RawAudios.Count; i++)
            {
                // One pass of the loop below turns 400 input bytes into 100 groups and 300 output
                // bytes.
                byte[] tmpdata = new byte[300];
                byte[] tmpdata2 = new byte[400];
                long file_length;
                long file_length_16;
                byte[] tmp16bitdata = new byte[4];
                byte[] tmp12bitdata = new byte[3];

                FileStream wavefile = new FileStream(RawAudios[i].Audio.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                //并不是所有的音效都是4字节对齐
                if ((wavefile.Length % 4) == 0)
                {
                    file_length = wavefile.Length;
                }
                else
                {
                    // This trim matches GetFileLength16To12 so the data written agrees with the
                    // header size. Lengths that are 1 or 3 modulo 4 keep a remainder, which the
                    // tail step ignores through length2 / 4.
                    file_length = wavefile.Length - 2;
                }
                file_length_16 = file_length;

                // Using > 400 rather than >= leaves between 1 and 400 bytes for the tail read. The
                // last full 400-byte block is therefore also handled there.
                while (file_length > 400)
                {
                    Array.Clear(tmpdata2, 0, 400);
                    Array.Clear(tmpdata, 0, 300);
                    int length = wavefile.Read(tmpdata2, 0, 400);
                    for (int j = 0; j < 100; j++)
                    {
                        tmp16bitdata[0] = tmpdata2[j * 4 + 0];
                        tmp16bitdata[1] = tmpdata2[j * 4 + 1];
                        tmp16bitdata[2] = tmpdata2[j * 4 + 2];
                        tmp16bitdata[3] = tmpdata2[j * 4 + 3];
                        ChangeData16To12(tmp16bitdata, tmp12bitdata);
                        tmpdata[3 * j + 0] = tmp12bitdata[0];
                        tmpdata[3 * j + 1] = tmp12bitdata[1];
                        tmpdata[3 * j + 2] = tmp12bitdata[2];
                    }

                    // 写数据
                    outputStream.Write(tmpdata, 0, 300);
                    file_length -= 400;
                }
                Array.Clear(tmpdata2, 0, 400);
                Array.Clear(tmpdata, 0, 300);

                // Only whole 4-byte groups of the tail are converted. tmpdata was cleared, but
                // only the converted bytes are written.
                int length2 = wavefile.Read(tmpdata2, 0, (int)file_length);
                for (int j = 0; j < (length2 / 4); j++)
                {
                    tmp16bitdata[0] = tmpdata2[j * 4 + 0];
                    tmp16bitdata[1] = tmpdata2[j * 4 + 1];
                    tmp16bitdata[2] = tmpdata2[j * 4 + 2];
                    tmp16bitdata[3] = tmpdata2[j * 4 + 3];
                    ChangeData16To12(tmp16bitdata, tmp12bitdata);
                    tmpdata[3 * j + 0] = tmp12bitdata[0];
                    tmpdata[3 * j + 1] = tmp12bitdata[1];
                    tmpdata[3 * j + 2] = tmp12bitdata[2];
                }
                outputStream.Write(tmpdata, 0, (length2 / 4) * 3);
                // Zero padding to the next 512-byte boundary keeps the next clip at the sector
                // stored in its header entry. For example, 1500 converted bytes need 36 padding
                // bytes.
                int remain = GetFileLength16To12((int)file_length_16) % 512;
                if (remain != 0)
                {
                    remain = 512 - remain;
                    byte[] tdata = new byte[512];
                    Array.Clear(tdata, 0, 512);
                    outputStream.Write(tdata, 0, remain);
                }
                wavefile.Close();
            }

            // 检查大小最多能存储4096k
            if (outputStream.Position - startPos > 0x400000L)
            {
                // This is thrown after all data has been written, so the stream already contains
                // the output beyond the 0x400000-byte limit.
                throw new Exception("生成的特殊音效文件超过设备限制（应小于4MB）");
            }
        }

        /// <summary>
        /// Loads from the XML configuration.
        /// </summary>
        protected override void LoadFrom(SoundComponentDocument document)
        {
            // Empties the list before loading and skips null clips from the document.
            RawAudios.Clear();

            foreach (AudioClip clip in document.Clips)
            {
                if (clip != null)
                    RawAudios.Add(clip);
            }

            // The fallbacks match the default constructor: whole segment off, loop on, count 1. A
            // value of the wrong type also yields the fallback, because GetValue catches the
            // failed cast.
            WholeSegment = document.GetValue<bool>(SoundConfigKeys.CustomAudioPlayFinish, false);
            LoopEnabled = document.GetValue<bool>(SoundConfigKeys.CustomAudioLoopEnabled, true);
            LoopCount = document.GetValue<byte>(SoundConfigKeys.CustomAudioPlayCount, 1);
        }

        /// <summary>
        /// Saves to the XML configuration.
        /// </summary>
        protected override void SaveTo(SoundComponentDocument document)
        {
            // Unlike the brake source, this method does not clear document.Clips, so these clips
            // are appended after any already in the document.
            if (RawAudios != null)
            {
                foreach (AudioClip clip in RawAudios)
                    document.Clips.Add(clip);
            }

            document.SetValue(SoundConfigKeys.CustomAudioLoopEnabled, this.LoopEnabled);
            document.SetValue(SoundConfigKeys.CustomAudioPlayFinish, this.WholeSegment);
            document.SetValue(SoundConfigKeys.CustomAudioPlayCount, this.LoopCount);
        }

        /// <summary>
        /// Get the audio collection.
        /// </summary>
        public List<AudioClip> RawAudios
        {
            // Exposes the live backing list, so changes made through it are seen by Build and
            // SaveTo.
            get { return listAudios; }
        }

    }
}
