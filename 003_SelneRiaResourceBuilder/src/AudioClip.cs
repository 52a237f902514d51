using System;
using System.IO;
using System.Xml;
using Brivono;
using Brivono.Utils;

namespace SelneRia.ResourceBuilder
{
    /// <summary>
    /// 音效组件中的一段音频：音频类型与音频文件（16 位 PCM 原始数据）。
    /// XML：&lt;clip&gt;&lt;type&gt;turbo.relief&lt;/type&gt;&lt;file&gt;相对路径&lt;/file&gt;&lt;/clip&gt;
    /// </summary>
    public class AudioClip
    {
        public AudioClip(string fileName)
            : this(AudioClipType.Unknown, fileName)
        {
        }

        protected AudioClip(AudioClipType clipType, string fileName)
        {
            this.ClipType = clipType;
            this.Audio = new AudioFile(fileName);
        }

        /// <summary>
        /// 音频类型
        /// </summary>
        public AudioClipType ClipType { get; private set; }

        /// <summary>
        /// 音频文件
        /// </summary>
        public AudioFile Audio { get; private set; }

        /// <summary>
        /// Reads a clip element; the file path is taken relative to basePath. The type picks the
        /// clip class (turbo relief, turbo add-press, else a plain clip).
        /// </summary>
        public static AudioClip FromXml(string basePath, XmlElement elemClip, XmlNamespaceManager nsmgr)
        {
            string fileName = Path.Combine(basePath, XmlHelper.GetValueByInnerText(elemClip, "k:file", nsmgr, ""));
            AudioClipType clipType = (AudioClipType)(EnumHelper.Parse(typeof(AudioClipType), XmlHelper.GetValueByInnerText(elemClip, "k:type", nsmgr, "")) ?? AudioClipType.Unknown);

            switch (clipType)
            {
                case AudioClipType.TurboRelief:
                    return new TurboReliefAudioClip(fileName);
                case AudioClipType.TurboAddPress:
                    return new TurboAddPressAudioClip(fileName);
                default:
                    return new AudioClip(clipType, fileName);
            }
        }

        /// <summary>
        /// Appends a clip element to parent; a file under basePath is saved by its relative path.
        /// </summary>
        public void Save(string basePath, XmlElement parent)
        {
            XmlElement elemClip = parent.AppendChild(parent.OwnerDocument.CreateElement("clip", parent.NamespaceURI)) as XmlElement;

            string fileName = Path.GetFullPath(this.Audio.FileName);
            string folder = basePath.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (fileName.StartsWith(folder, StringComparison.OrdinalIgnoreCase))
                fileName = fileName.Substring(folder.Length);

            XmlHelper.SetValueByInnerText(elemClip, "type", EnumHelper.GetName(this.ClipType));
            XmlHelper.SetValueByInnerText(elemClip, "file", fileName);
        }
    }

    /// <summary>
    /// 泄压阀泄压音频
    /// </summary>
    public class TurboReliefAudioClip : AudioClip
    {
        public TurboReliefAudioClip(string fileName)
            : base(AudioClipType.TurboRelief, fileName)
        {
        }
    }

    /// <summary>
    /// 泄压阀充压音频
    /// </summary>
    public class TurboAddPressAudioClip : AudioClip
    {
        public TurboAddPressAudioClip(string fileName)
            : base(AudioClipType.TurboAddPress, fileName)
        {
        }
    }

    /// <summary>
    /// 音频文件
    /// </summary>
    public class AudioFile
    {
        public AudioFile(string fileName)
        {
            this.FileName = fileName;
        }

        public string FileName { get; private set; }
    }
}
