/*
 * Builds one binary turbo valve sound resource from an ordered list of relief clips and an
 * optional add-press clip, and copies clips and three speed percentages to and from a
 * SoundComponentDocument. Build fills a 512-byte header with the name, a size and start-sector
 * entry per relief clip, the add-press clip's size and sector at separate offsets, the percentages
 * and a type-and-count byte. It then validates the percentages. Next it writes every relief clip
 * followed by the add-press clip, each re-packed from 4 input bytes to 3 and zero-padded to a
 * 512-byte sector, in the order the sectors were assigned. The public OFFSET_ fields decide where
 * several header values land.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SelneRia.ResourceBuilder
{
    /// <summary>
    /// 表示增压泄压动作的音效元件源。
    /// </summary>
    public class TurboSoundComponentSource : SoundComponentSource
    {
        /// <summary>
        /// Relief clips in output order. Build requires at least one, and each takes a 6-byte
        /// header entry and the next run of sectors.
        /// </summary>
        private readonly List<TurboReliefAudioClip> listReliefAudios = new List<TurboReliefAudioClip>();
        /// <summary>
        /// Optional. When it is null, Build writes no add-press entry or data, and the type nibble
        /// of the last header byte is 0.
        /// </summary>
        private TurboAddPressAudioClip audioAddPress;
        // 音效文件数
        public int OFFSET_VALVE_AUDIO_CNT = 0x01FF;
        // 充压音频文件起始扇区
        public int OFFSET_VALVE_ADD_PRESS_AUDIO_START_SECTOR = 0x196;
        // 充压完成速度比例
        public int OFFSET_VALVE_FINISH_PERCENT = 0x18D;
        // 最小泄压阀降低间隔 以百分比为单位
        public int OFFSET_VALVE_RELIEF_MIN_SPEED_DEC_INTERVAL = 0x18E;
        // 减速最大沉默时间  10毫秒为单位
        public int OFFSET_VALVE_RELIEF_TIME_GATE = 0x18F;
        // 充压文件长度 32bit
        public int OFFSET_VALVE_ADD_PRESS_FILE_LENGTH = 0x192;
        // 关闭速度百分比
        public int OFFSET_VALVE_CLOSE_SPEED_PERCENT = 0x198;
        public int OFFSET_VALVE_RELIEF_FILE_LENGTH1 = 0x199;
        /// <summary>
        /// get or set value wtih reach enough speed.
        /// </summary>
        public byte EnoughSpeedPercent
        {
            get;
            set;
        }

        /// <summary>
        /// The interval pert to decrease speed every time. 
        /// </summary>
        public byte ReliefDecInterval
        {
            get;
            set;
        }

        /// <summary>
        /// if the speed is less than this value, the valve will be closed immediately and the sound effect is over.
        /// </summary>
        public byte ClosePercent
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TurboSoundComponentSource"/> class.
        /// </summary>
        public TurboSoundComponentSource()
            : base(SoundComponentType.Turbo)
        {
            // These defaults equal the fallbacks in LoadFrom. No clips are set, so Build throws
            // until relief clips are added.
            this.EnoughSpeedPercent = 80;
            this.ReliefDecInterval = 25;
            this.ClosePercent = 25;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TurboSoundComponentSource"/> class.
        /// </summary>
        /// <param name="audios">The collection of audio.</param>
        public TurboSoundComponentSource(byte enoughSpeedPercent, byte reliefDecInterval, byte closePercent, TurboAddPressAudioClip audioAddPress, params TurboReliefAudioClip[] audios)
            : base(SoundComponentType.Turbo)
        {
            // Each percentage must be below 100 by the time Build runs, where values of 100 or
            // more throw. The constructor itself does not check them.
            this.EnoughSpeedPercent = enoughSpeedPercent;
            this.ReliefDecInterval = reliefDecInterval;
            this.ClosePercent = closePercent;

            // An explicit null params array leaves the relief list empty, and audioAddPress may be
            // null.
            if (audios != null)
                this.listReliefAudios.AddRange(audios);

            this.audioAddPress = audioAddPress;
        }

        /// <summary>
        /// Returns the converted output size for a given input length. Multiples of 4 give
        /// length/4*3, and other lengths drop 2 bytes first; 2000 and 2002 both give 1500.
        /// </summary>
        private int GetFileLength16To12(int FileLength16bit)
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
        /// Packs 4 input bytes into 3 with wrapping byte arithmetic; for example, 12 34 56 78 (hex)
        /// becomes 65 2D 8A.
        /// </summary>
        private void ChangeData16To12(byte[] Ori, byte[] Changed)
        {
            Changed[0] = (byte)(Ori[1] + (byte)49);
            Changed[1] = (byte)(Ori[3] ^ (byte)85);
            Changed[2] = (byte)((Ori[0] & (byte)240 | Ori[2] >> 4 & (byte)15) + 117);
        }

        public override void Build(string name, Stream outputStream)
        {
            // 记录开始的位置.
            long startPos = outputStream.Position;


            // This check runs before writing. A source holding only an add-press clip is rejected,
            // and the stream stays untouched.
            if (this.listReliefAudios.Count < 1)
            {
                throw new Exception("泄压阀音效的音频列表不能空。");
            }

            // 音效头参数数据
            byte[] head = new byte[512];

            // 清空
            Array.Clear(head, 0, 512);

            // Unlike the other sources, each character is cast straight to a byte, keeping only
            // its low 8 bits. Up to 20 characters fill bytes 0 to 19, and characters outside that
            // 8-bit range are not preserved.
            for (int i = 0; i < name.Length; i++)
            {
                head[i] = (byte)name[i];
                if (i == 19)
                {
                    break;
                }
            }

            // 20】每一个音效参数区域占6字节，分别是4字节音效文件大小，2字节音效数据存储的开始扇区
            int final_sector = 1;
            // 遍历所有音效文件
            for (int i = 0; i < listReliefAudios.Count; i++)
            {
                // 获取字节长度
                FileStream wavefile = new FileStream(listReliefAudios[i].Audio.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // Relief entry i sits at 20 + 6*i: 4 bytes of big-endian converted length, then 2
                // bytes of big-endian start sector. Sector 0 is reserved for the header.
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
                // Rounds up to whole sectors; a 1500-byte clip at sector 1 moves final_sector to
                // 4.
                if ((file_length % 512) != 0)
                {
                    final_sector += 1;
                }
                wavefile.Close();
            }

            // 新增充压音频参数
            if (audioAddPress != null)
            {
                // The add-press clip takes the sector right after the last relief clip. Example:
                // two relief clips of 1500 converted bytes occupy sectors 1 to 6, so the add-press
                // clip starts at 7. Its length goes to bytes 402 to 405 and its sector to bytes
                // 406 and 407.
                FileStream wavefile = new FileStream(audioAddPress.Audio.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                int file_length = GetFileLength16To12((int)wavefile.Length);
                head[OFFSET_VALVE_ADD_PRESS_FILE_LENGTH + 0] = ((byte)((file_length >> 24) & 0xFF));
                head[OFFSET_VALVE_ADD_PRESS_FILE_LENGTH + 1] = ((byte)((file_length >> 16) & 0xFF));
                head[OFFSET_VALVE_ADD_PRESS_FILE_LENGTH + 2] = ((byte)((file_length >> 8) & 0xFF));
                head[OFFSET_VALVE_ADD_PRESS_FILE_LENGTH + 3] = ((byte)((file_length >> 0) & 0xFF));

                head[OFFSET_VALVE_ADD_PRESS_AUDIO_START_SECTOR] = ((byte)((final_sector >> 8) & 0xFF));
                head[OFFSET_VALVE_ADD_PRESS_AUDIO_START_SECTOR + 1] = ((byte)((final_sector >> 0) & 0xFF));

                final_sector += file_length / 512;
                if ((file_length % 512) != 0)
                {
                    final_sector += 1;
                }
                wavefile.Close();
            }

            // With the default offsets, these values land at bytes 397, 398 and 408.
            head[OFFSET_VALVE_FINISH_PERCENT] = this.EnoughSpeedPercent;
            head[OFFSET_VALVE_RELIEF_MIN_SPEED_DEC_INTERVAL] = this.ReliefDecInterval;
            head[OFFSET_VALVE_CLOSE_SPEED_PERCENT] = this.ClosePercent;

            int type = audioAddPress == null ? 0 : 1;

            // The last header byte packs the add-press flag into the high nibble and the relief
            // count into the low one. An add-press clip with 3 relief clips gives 0x13, and counts
            // above 15 also set bits in the high nibble.
            int slotCount = listReliefAudios.Count;

            // 音效文件类型
            head[OFFSET_VALVE_AUDIO_CNT] = (byte)((((byte)type) << 4) | ((byte)slotCount));

            // The three checks read back the stored bytes and accept only 0 to 99. They run before
            // the header is written, so a rejected value leaves the stream unchanged.
            if (head[OFFSET_VALVE_FINISH_PERCENT] >= 100)
            {
                throw new Exception("泄压阀充压完成速度百分比不正确，请填写范围0-100之间的值");
            }

            if (head[OFFSET_VALVE_RELIEF_MIN_SPEED_DEC_INTERVAL] >= 100)
            {
                throw new Exception("泄压阀泄压降速最小速度间隔不正确，请填写范围0-100之间的值");
            }

            if (head[OFFSET_VALVE_CLOSE_SPEED_PERCENT] >= 100)
            {
                throw new Exception("泄压阀关闭速度百分比不正确，请填写范围0-100之间的值");
            }

            // 写文件头参数
            outputStream.Write(head, 0, 512);

            // 写音效数据
            for (int i = 0; i < listReliefAudios.Count; i++)
            {
                // Each full pass converts 400 input bytes into 300 output bytes, 3 per 4-byte
                // group.
                byte[] tmpdata = new byte[300];
                byte[] tmpdata2 = new byte[400];
                long file_length;
                long file_length_16;
                byte[] tmp16bitdata = new byte[4];
                byte[] tmp12bitdata = new byte[3];

                FileStream wavefile = new FileStream(listReliefAudios[i].Audio.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                if ((wavefile.Length % 4) == 0)
                {
                    file_length = wavefile.Length;
                }
                else
                {
                    // Trims the same way as GetFileLength16To12 so the written size matches the
                    // header entry. Leftovers beyond whole 4-byte groups are skipped by length2 /
                    // 4 in the tail step.
                    file_length = wavefile.Length - 2;
                }
                file_length_16 = file_length;

                // Using greater than 400 leaves 1 to 400 bytes for the tail read below.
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

                // Converts only whole 4-byte groups of the final chunk.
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
                // Zero padding up to the next 512-byte boundary keeps the following clip,
                // including the add-press clip, at its recorded sector. For example, 1500
                // converted bytes get 36 padding bytes.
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

            // 写充压音效
            if (audioAddPress != null)
            {
                // The add-press clip is written after every relief clip, matching the sector given
                // to it in the header. It uses the same chunking and padding as the relief loop.
                byte[] tmpdata = new byte[300];
                byte[] tmpdata2 = new byte[400];
                long file_length;
                long file_length_16;
                byte[] tmp16bitdata = new byte[4];
                byte[] tmp12bitdata = new byte[3];

                FileStream wavefile = new FileStream(audioAddPress.Audio.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                if ((wavefile.Length % 4) == 0)
                {
                    file_length = wavefile.Length;
                }
                else
                {
                    file_length = wavefile.Length - 2;
                }
                file_length_16 = file_length;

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
                // Pads the add-press data to a full sector so the total output stays a multiple of
                // 512 bytes.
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
                // The 0x400000-byte limit is checked only after everything is written, so the
                // stream already holds the oversized output when this is thrown.
                throw new Exception("生成的泄压阀音效文件超过设备限制（应小于4MB）");
            }
        }

        /// <summary>
        /// Loads from the XML configuration.
        /// </summary>
        protected override void LoadFrom(SoundComponentDocument document)
        {
            // Only the relief list is cleared. audioAddPress is assigned only when the document
            // has an add-press clip, so otherwise a previous value stays.
            listReliefAudios.Clear();

            foreach (AudioClip clip in document.Clips)
            {
                if (clip != null)
                {
                    // This is an exact type comparison, so subclasses of either clip type and
                    // plain AudioClip entries are ignored.
                    if (clip.GetType() == typeof(TurboReliefAudioClip))
                    {
                        listReliefAudios.Add(clip as TurboReliefAudioClip);
                    }
                    else if (clip.GetType() == typeof(TurboAddPressAudioClip))
                    {
                        // If the document holds several add-press clips, the last one wins.
                        audioAddPress = clip as TurboAddPressAudioClip;
                    }
                }
            }

            // Missing or wrongly typed values fall back to 80, 25 and 25, the same as the default
            // constructor.
            EnoughSpeedPercent = document.GetValue<byte>(SoundConfigKeys.TurboEnoughSpeedPercent, 80);
            ReliefDecInterval = document.GetValue<byte>(SoundConfigKeys.TurboReliefDecelerationInterval, 25);
            ClosePercent = document.GetValue<byte>(SoundConfigKeys.TurboCloseSpeedPercent, 25);
        }

        /// <summary>
        /// Saves to the XML configuration.
        /// </summary>
        protected override void SaveTo(SoundComponentDocument document)
        {
            // Appends without clearing document.Clips. Relief clips go first in list order, then
            // the add-press clip, which LoadFrom later separates by type.
            if (RawAudios != null)
            {
                foreach (TurboReliefAudioClip clip in listReliefAudios)
                    document.Clips.Add(clip);
            }

            // the add press audio clip
            if (audioAddPress != null)
            {
                document.Clips.Add(audioAddPress);
            }

            document.SetValue(SoundConfigKeys.TurboEnoughSpeedPercent, this.EnoughSpeedPercent);
            document.SetValue(SoundConfigKeys.TurboReliefDecelerationInterval, this.ReliefDecInterval);
            document.SetValue(SoundConfigKeys.TurboCloseSpeedPercent, this.ClosePercent);
        }

        /// <summary>
        /// Get the audio collection.
        /// </summary>
        public List<TurboReliefAudioClip> RawAudios
        {
            // Live list of relief clips only; the add-press clip is reached through AddPressAudio.
            get { return listReliefAudios; }
        }

        /// <summary>
        /// Setting this to null removes the add-press entry, data and type flag from the next
        /// Build.
        /// </summary>
        public TurboAddPressAudioClip AddPressAudio
        {
            get
            {
                return this.audioAddPress;
            }
            set
            {
                this.audioAddPress = value;
            }
        }

    }
}
