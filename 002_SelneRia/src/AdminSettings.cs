/*
 * Keeps one process-wide admin setting, an optional factory id, in settings.xml inside an
 * AdminTools folder next to the RCPlusFiles path from GlobalSettings. The first read of Default
 * builds the single instance. Its constructor creates the folder and loads the file through the
 * nested AppSettingFile reader. If the file is absent, unreadable or malformed, it stores a null
 * id and writes a fresh file with Save. Changes to FactoryId live only in memory until Save
 * rebuilds the XML from the current value through AppSettingFile.WriteXml.
 */
using System;
namespace SelneRia
{
    using System.IO;
    using System.Xml;

    public class AdminSettings
    {
        private readonly string adminPath;
        private readonly string settingFile;
        
        /// <summary>
        /// Null means no factory id is set, and it is also what an empty or non-numeric factoryId
        /// element reads back as.
        /// </summary>
        private ushort? factoryId;

        private static AdminSettings instance;
        /// <summary>
        /// The instance is created on first access, so the folder creation and file load in the
        /// constructor happen then.
        /// </summary>
        public static AdminSettings Default
        {
            get
            {
                if (instance == null)
                {
                    instance = new AdminSettings();
                }
                return instance;
            }
        }

        private AdminSettings()
        {
            // GetDirectoryName drops the last segment of the RCPlusFiles path, so AdminTools sits
            // beside that entry rather than inside it.
            this.adminPath = Path.Combine(Path.GetDirectoryName(GlobalSettings.Default.RCPlusFiles), ".\\AdminTools");
            if (!Directory.Exists(this.adminPath))
            {
                Directory.CreateDirectory(this.adminPath);
            }

            this.settingFile = Path.Combine(this.adminPath, "settings.xml");
            var appSettings = default(AppSettingFile);
            try
            {
                if (File.Exists(this.settingFile))
                {
                    appSettings = AppSettingFile.FromXml(this.settingFile);
                    this.factoryId = appSettings.FactoryId;
                }
            }
            catch (Exception)
            {
                appSettings = null;
            }

            // Null here means the file was missing or FromXml threw; in both cases the id is reset
            // and a default file is written, so later loads find one.
            if (appSettings == null)
            {
                this.factoryId = null;
                this.Save();
            }
        }

        /// <summary>
        /// Any failure while creating the folder or writing the file is caught and dropped, so Save
        /// does not throw and the caller gets no sign that nothing was written.
        /// </summary>
        public void Save()
        {
            try
            {
                var dir = Path.GetDirectoryName(this.settingFile);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                var appSetting = new AppSettingFile(this.factoryId);
                appSetting.WriteXml(this.settingFile);
            }
            catch (Exception)
            {
            }
        }

        public ushort? FactoryId
        {
            get { return this.factoryId; }
            set { this.factoryId = value; }
        }

        #region AppSettingFile

        /// <summary>
        /// Reads and writes the settings XML: a settings root holding production/factoryId, all in
        /// NamespaceURI.
        /// </summary>
        private class AppSettingFile
        {
            public const string NamespaceURI = "http://schemas.belvotec.com/rcplus/2014";
            private readonly ushort? factoryId = 0;
            public AppSettingFile(ushort? factoryId)
            {
                this.factoryId = factoryId;
            }

            public ushort? FactoryId
            {
                get { return factoryId; }
            }

            /// <summary>
            /// Throws if the file is missing, will not load, or has a root element not named
            /// settings. A missing production or factoryId element, or text outside 0 to 65535,
            /// gives a null id; e.g. 42 yields 42, while 70000 or an empty element yields null.
            /// </summary>
            public static AppSettingFile FromXml(string fileName)
            {
                if (!File.Exists(fileName))
                {
                    throw new FileNotFoundException("配置文件不存在", fileName);
                }

                var doc = new XmlDocument();

                // The m prefix lets the XPath queries below match elements in NamespaceURI;
                // unprefixed names would not match them.
                var nur = new XmlNamespaceManager(doc.NameTable);//使用命名空间
                nur.AddNamespace("m", NamespaceURI);

                try
                {
                    doc.Load(fileName);
                }
                catch (Exception ex)
                {
                    throw new Exception("载入配置文件失败：" + ex.Message);
                }

                var configuration = doc.DocumentElement;
                if (configuration == null || configuration.Name != "settings")
                {
                    throw new Exception("配置文件格式不正确。");
                }

                ushort? factoryId = null;
                var production = configuration.SelectSingleNode("m:production", nur) as XmlElement;
                if (production != null)
                {
                    var nodeFactoryId = production.SelectSingleNode("m:factoryId", nur) as XmlElement;
                    ushort id;
                    if (nodeFactoryId != null && ushort.TryParse(nodeFactoryId.InnerText, out id))
                    {
                        factoryId = id;
                    }
                    else
                    {
                        factoryId = null;
                    }
                }

                return new AppSettingFile(factoryId);
            }

            public void WriteXml(string fileName)
            {
                var path = Path.GetDirectoryName(Path.GetFullPath(fileName));

                var doc = new XmlDocument();

                var xmldeclaration = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                doc.AppendChild(xmldeclaration);

                var root = doc.CreateElement("settings", NamespaceURI);
                root.SetAttribute("xmlns", NamespaceURI);
                doc.AppendChild(root);

                var production = root.AppendChild(doc.CreateElement("production", NamespaceURI)) as XmlElement;
                var nodeFactoryId = production.AppendChild(doc.CreateElement("factoryId", NamespaceURI)) as XmlElement;
                // A null id is written as an empty element, which FromXml reads back as null.
                nodeFactoryId.InnerText = factoryId.HasValue ? factoryId.Value.ToString() : "";

                doc.Save(fileName);
            }
        }
        #endregion
    }
}
