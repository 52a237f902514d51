/*
 * Builds one binary brake sound resource from an ordered list of audio clips plus two percentage
 * thresholds, and copies those values to and from a SoundComponentDocument. Build makes two passes
 * over the same clip files. The first fills a 512-byte header with the name, each clip's converted
 * size and starting 512-byte sector, the thresholds and the clip count. The second re-reads each
 * file, packs every 4 input bytes into 3 output bytes and pads each clip to a sector boundary. The
 * header sizes come from the first pass, so the files must not change between the passes. LoadFrom
 * and SaveTo replace the clip list and thresholds wholesale, with 80 and 90 as fallbacks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SelneRia.ResourceBuilder
{
    /// <summary>
    /// 表示刹车动作的音效元件源。
    /// </summary>
    public class BrakeSoundComponentSource : SoundComponentSource
    {
        /// <summary>
        /// Backing list for RawAudios. Build reads it in order, so a clip's list position decides
        /// both its header slot and where its data lands in the output.
        /// </summary>
        private readonly List<AudioClip> listAudios = new List<AudioClip>();

        /// <summary>
        /// Get or set the break condition 1 (percent).
        /// </summary>
        public byte BreakCondition1
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the break condition 2 (percent).
        /// </summary>
        public byte BreakCondition2
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrakeSoundComponentSource"/> class.
        /// </summary>
        public BrakeSoundComponentSource()
            : this(80, 90)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrakeSoundComponentSource"/> class.
        /// </summary>
        /// <param name="breakCondition1">Break condition 1 (percent).</param>
        /// <param name="breakCondition2">Break condition 2 (percent).</param>
        public BrakeSoundComponentSource(byte breakCondition1, byte breakCondition2, params AudioClip[] audios)
            : base(SoundComponentType.Brake)
        {
            // Build copies both values unchecked into header bytes 100 and 101, so any byte value
            // from 0 to 255 is accepted.
            this.BreakCondition1 = breakCondition1;
            this.BreakCondition2 = breakCondition2;

            // A caller who explicitly passes null for the params array gets an empty list rather
            // than an exception. Build then refuses to run until clips are added.
            if (audios != null)
                listAudios.AddRange(audios);
        }

        /// <summary>
        /// Predicts how many bytes Build emits for a file of the given length. Lengths divisible by
        /// 4 give length/4*3, and other lengths first drop 2 bytes. Example: 2000 and 2002 both
        /// give 1500, while 2001 gives 1999/4*3 = 1497 because the division truncates.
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
        /// Packs one 4-byte group into 3 bytes. Output 0 is input 1 plus 49, output 1 is input 3
        /// XOR 85, and output 2 joins the high nibble of input 0 with the high nibble of input 2,
        /// then adds 117. Byte arithmetic wraps modulo 256. Example: 12 34 56 78 (hex) becomes 65
        /// 2D 8A.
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


            // This check runs before anything is written, so an empty list leaves the output
            // stream untouched.
            if (RawAudios.Count < 1)
            {
                throw new Exception("刹车音效的音频列表不能空。");
            }

            // 音效头参数数据
            byte[] head = new byte[512];

            // 清空
            Array.Clear(head, 0, 512);

            // The name occupies header bytes 0 to 19 as UTF-8. Longer names are cut at 20 bytes,
            // which can split a multi-byte character, and shorter ones stay zero-padded from the
            // earlier clear.
            byte[] nameByte = Encoding.UTF8.GetBytes(name);

            for (int i = 0; i < nameByte.Length; i++)
            {
                head[i] = nameByte[i];
                if (i >= 19)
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
                // Each clip gets a 6-byte entry at offset 20 + 6*i: the converted length
                // big-endian in 4 bytes, then its start sector big-endian in 2 bytes. Sector 0 is
                // the header itself, so the first clip starts at sector 1.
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
                // Sectors are rounded up so that the next clip starts on a fresh one. Example: a
                // 1500-byte converted clip at sector 1 uses 1500/512 = 2 full sectors plus a
                // partial one, so the next clip starts at sector 4.
                if ((file_length % 512) != 0)
                {
                    final_sector += 1;
                }
                wavefile.Close();
            }

            // The two thresholds sit at fixed header bytes 100 and 101, whatever the number of
            // clip entries before them.
            head[100] = BreakCondition1;
            head[101] = BreakCondition2;

            // The clip count is stored as a single byte in the header's last position, so it is
            // taken modulo 256.
            head[511] = (byte)RawAudios.Count;

            // 写文件头参数
            outputStream.Write(head, 0, 512);

            // 写音效数据
            for (int i = 0; i < RawAudios.Count; i++)
            {
                // 400 input bytes form 100 groups of 4, and each group becomes 3 output bytes,
                // which gives the 400 and 300 buffer sizes.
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
                    // This must match the length rule in GetFileLength16To12 so that the bytes
                    // written equal the size already recorded in the header. A length that is 1 or
                    // 3 modulo 4 still leaves a remainder, which the tail loop drops through
                    // length2 / 4.
                    file_length = wavefile.Length - 2;
                }
                file_length_16 = file_length;

                // Using strictly greater than 400 keeps between 1 and 400 bytes for the tail step
                // below. A file of exactly 400 bytes is therefore handled entirely there.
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

                // Reads the last 1 to 400 bytes. Only whole 4-byte groups are converted and
                // written.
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
                // Pads the clip with zeros to the next 512-byte boundary so the following clip
                // begins at the sector recorded in the header. Example: 1500 converted bytes leave
                // 476 in the last sector, so 36 zero bytes are written.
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
                // The size check runs only after all data is written. When this exception is
                // thrown, the stream already holds the whole oversized output from startPos
                // onward.
                throw new Exception("生成的刹车音效文件超过设备限制（应小于4MB）");
            }
        }

        /// <summary>
        /// Loads from the XML configuration.
        /// </summary>
        protected override void LoadFrom(SoundComponentDocument document)
        {
            // Loading replaces rather than merges. The list is emptied, null clips from the
            // document are skipped, and missing or wrongly typed thresholds fall back to 80 and 90
            // because GetValue returns its default on a failed cast.
            listAudios.Clear();

            foreach (AudioClip clip in document.Clips)
            {
                if (clip != null)
                    listAudios.Add(clip);
            }

            this.BreakCondition1 = document.GetValue<byte>(SoundConfigKeys.BrakeInCondition1Percent, 80);
            this.BreakCondition2 = document.GetValue<byte>(SoundConfigKeys.BrakeInCondition2Percent, 90);
        }

        /// <summary>
        /// Saves to the XML configuration.
        /// </summary>
        protected override void SaveTo(SoundComponentDocument document)
        {
            // Clearing first means the document ends up with exactly this source's clips, in list
            // order.
            document.Clips.Clear();

            if (RawAudios != null)
            {
                foreach (AudioClip clip in RawAudios)
                    document.Clips.Add(clip);
            }

            document.SetValue(SoundConfigKeys.BrakeInCondition1Percent, this.BreakCondition1);
            document.SetValue(SoundConfigKeys.BrakeInCondition2Percent, this.BreakCondition2);
        }

        /// <summary>
        /// Get the audio collection.
        /// </summary>
        public List<AudioClip> RawAudios
        {
            // Returns the live list, so callers add, remove and reorder clips directly. Build and
            // SaveTo both see those changes.
            get { return listAudios; }
        }

    }
}
