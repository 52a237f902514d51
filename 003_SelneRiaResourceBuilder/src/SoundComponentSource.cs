/*
 * Loads, creates, saves and builds typed sound component sources, and supplies file dialog filters
 * for each component type. Load reads an XML document, picks a subclass from its stored
 * ComponentType and hands the document to that subclass through LoadFrom. Save goes the other way:
 * it stamps the type into a new document, lets the subclass fill it through SaveTo, then writes
 * XML. Build writes a component's binary output to a file or stream. AudioClipType gives each clip
 * kind a one-byte code and a dotted text key.
 */
using System;
using System.IO;
using SelneRia.AdminTools;

namespace SelneRia.ResourceBuilder
{
    /// <summary>
    /// Base class for the typed sources; the static factories return the engine, brake, turbo and
    /// custom subclasses through this type.
    /// </summary>
    public class SoundComponentSource
    {
        /// <summary>
        /// Fixed at construction and written into every saved document, so that Load picks the same
        /// subclass again when the file is read back.
        /// </summary>
        private readonly SoundComponentType componentType;

        /// <summary>
        /// Protected, so instances come only from subclasses, which Load and Create construct.
        /// </summary>
        protected SoundComponentSource(SoundComponentType componentType)
        {
            this.componentType = componentType;
        }

        /// <summary>
        /// Hook that Load calls after the document has been read and the subclass chosen; the base
        /// version reads nothing.
        /// </summary>
        protected virtual void LoadFrom(SoundComponentDocument document)
        {
           
        }

        /// <summary>
        /// Hook that Save calls after the type is set and before the XML is written; the base
        /// version adds nothing, so a plain save stores only the component type.
        /// </summary>
        protected virtual void SaveTo(SoundComponentDocument document)
        {
        }

        /// <summary>
        /// 保存音效组件文档到指定的文件
        /// </summary>
        /// <param name="fileName"></param>
        public void Save(string fileName)
        {
            SoundComponentDocument document = new SoundComponentDocument();
            // This must be set before WriteXml, because Load's switch depends on it to rebuild the
            // right subclass.
            document.ComponentType = this.ComponentType;
            this.SaveTo(document);
            document.WriteXml(fileName);
        }

        /// <summary>
        /// 构建音效组件
        /// </summary>
        /// <param name="outputFile">音效组件输出文件</param>
        public void Build(string name, string outputFile)
        {
            // FileMode.Create overwrites an existing output file, and the using block releases the
            // file even if the stream Build throws.
            using (FileStream stream = new FileStream(outputFile, FileMode.Create))
            {
                this.Build(name, stream);
                stream.Close();
            }
        }

        /// <summary>
        /// 构建音效组件
        /// </summary>
        /// <param name="outputStream">音效组件输出流</param>
        public virtual void Build(string name, Stream outputStream)
        {
        }

        /// <summary>
        /// 资源组件类型
        /// </summary>
        public SoundComponentType ComponentType
        {
            get { return this.componentType; }
        }

        /// <summary>
        /// 从文件加载资源文档
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static SoundComponentSource Load(string fileName)
        {
            SoundComponentDocument document = new SoundComponentDocument();
            // Reading the XML fills in ComponentType, which the switch below depends on.
            document.ReadXml(fileName);

            SoundComponentSource source = null;
            switch (document.ComponentType)
            {
                case SoundComponentType.Engine:
                    source = new EngineSoundComponentSource();
                    break;
                case SoundComponentType.Brake:
                    source = new BrakeSoundComponentSource();
                    break;
                case SoundComponentType.Turbo:
                    source = new TurboSoundComponentSource();
                    break;
                case SoundComponentType.Custom:
                    source = new CustomSoundComponentSource();
                    break;
                default:
                    // Any stored type without a case here, such as Unknown, fails the load with
                    // NotSupportedException, so the document is never passed to a source.
                    throw new NotSupportedException();
            }

            if (source != null)
            {
                // The subclass reads its own settings here, after it has been constructed with its
                // fixed type.
                source.LoadFrom(document);
            }

            return source;
        }

        /// <summary>
        /// Same type-to-subclass mapping as Load, but with no document, so the returned source has
        /// only its constructor defaults; Unknown and unlisted types throw NotSupportedException.
        /// </summary>
        public static SoundComponentSource Create(SoundComponentType componentType)
        {
            SoundComponentSource source = null;
            switch (componentType)
            {
                case SoundComponentType.Engine:
                    source = new EngineSoundComponentSource();
                    break;
                case SoundComponentType.Brake:
                    source = new BrakeSoundComponentSource();
                    break;
                case SoundComponentType.Turbo:
                    source = new TurboSoundComponentSource();
                    break;
                case SoundComponentType.Custom:
                    source = new CustomSoundComponentSource();
                    break;
                default:
                    throw new NotSupportedException();
            }

            return source;
        }

        /// <summary>
        /// Returns a file dialog filter string made of description and pattern pairs joined by '|',
        /// with patterns separated by ';', for raw binary component files; unlisted types throw.
        /// </summary>
        public static String GetBinaryFileFilter(SoundComponentType componentType)
        {
            string filter = null;
            switch (componentType)
            {
                // Unknown (a plain audio file) has a filter here even though Load and Create reject
                // it, because raw audio clips are picked through dialogs without being a loadable
                // component.
                case SoundComponentType.Unknown:
                    filter = MimeType.GetAudioFileFilter();
                    break;
                case SoundComponentType.Engine:
                    filter = "引擎音效RAW文件(*.engine)|*.engine|所有文件|*.*";
                    break;
                case SoundComponentType.Brake:
                    filter = "刹车音效RAW文件(*.brake)|*.brake;*.break|所有文件|*.*";
                    break;
                case SoundComponentType.Turbo:
                    filter = "泄压阀音效RAW文件(*.turbo)|*.turbo|所有文件|*.*";
                    break;
                case SoundComponentType.Custom:
                    filter = "自定义音效RAW文件(*.custom)|*.custom|所有文件|*.*";
                    break;
                default:
                    throw new NotSupportedException();
            }

            return filter;
        }

        /// <summary>
        /// Unlike GetBinaryFileFilter, these filters also match *.xml, since component documents
        /// are XML files written by Save.
        /// </summary>
        public static string GetFileFilter(SoundComponentType componentType)
        {
            string filter = null;
            switch (componentType)
            {
                case SoundComponentType.Unknown:
                    filter = MimeType.GetAudioFileFilter();
                    break;
                case SoundComponentType.Engine:
                    filter = "引擎音效文档(*.engine;*.xml)|*.engine;*.xml|所有文件|*.*";
                    break;
                case SoundComponentType.Brake:
                    filter = "刹车音效文档(*.brake;*.xml)|*.brake;*.xml;*.break|所有文件|*.*";
                    break;
                case SoundComponentType.Turbo:
                    filter = "泄压阀音效文档(*.turbo;*.xml)|*.turbo;*.xml|所有文件|*.*";
                    break;
                case SoundComponentType.Custom:
                    filter = "自定义音效文档(*.custom;*.xml)|*.custom;*.xml|所有文件|*.*";
                    break;
                default:
                    throw new NotSupportedException();
            }

            return filter;
        }
    }
    /// <summary>
    /// Byte-backed, so each clip kind is stored as a single byte. For example, EngineIdle is stored
    /// as 5 and its Description attribute holds the key "engine.idle".
    /// </summary>
    public enum AudioClipType : byte
    {
        [System.ComponentModel.Description("")]
        Unknown = 0,

        [System.ComponentModel.Description("engine.start")]
        EngineStart = 1,

        [System.ComponentModel.Description("engine.stop")]
        EngineStop = 2,

        [System.ComponentModel.Description("engine.running")]
        EngineRunning = 3,

        [System.ComponentModel.Description("engine.overload")]
        EngineOverload = 4,

        [System.ComponentModel.Description("engine.idle")]
        EngineIdle = 5,

        [System.ComponentModel.Description("turbo.relief")]
        TurboRelief = 6,

        [System.ComponentModel.Description("turbo.add")]
        TurboAddPress = 7
    }
}
