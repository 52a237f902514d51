using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

using Brivono;
using Brivono.Utils;
using SelneRia.Core;

namespace SelneRia.ResourceBuilder
{
    /// <summary>
    /// 表示音效组件的XML文档。
    /// </summary>
    public class SoundComponentDocument
    {
        /// <summary>
        /// Kept in its own field so FromXml can assign it directly; ComponentType reads and writes
        /// the same value.
        /// </summary>
        private SoundComponentType componentType;

        /// <summary>
        /// Every element lookup in ReadXml goes through the "k" prefix bound to this URI, so
        /// changing it stops existing files from loading.
        /// </summary>
        public const string NamesapceURI = "http://schemas.belvotec.example/rcplus/2014";

        private readonly Dictionary<SoundConfigKeys, SoundConfigItem> dicItems = new Dictionary<SoundConfigKeys, SoundConfigItem>();
        private readonly List<AudioClip> listClips = new List<AudioClip>();

        /// <summary>
        /// publish sound effects of display Name. 
        /// </summary>
        public string Name
        {
            get;
            set;
        }
        public SoundComponentDocument() {}

        /// <summary>
        /// Get the value of the key.
        /// </summary>
        /// <typeparam name="T">Object type.</typeparam>
        /// <param name="key">Configuration item key.</param>
        /// <param name="defaultValue">If there is no configuration item, return the default value.</param>
        /// <returns>Return object.</returns>
        public T GetValue<T>(SoundConfigKeys key, T defaultValue = default(T))
        {
            // A missing key gives the caller's default without throwing, so older documents that
            // lack a setting still load.
            if (!dicItems.ContainsKey(key))
                return defaultValue;

            // The cast unboxes the stored object. An item stored with another type (for example an
            // int where byte is asked for) falls back to defaultValue instead of failing.
            try
            {
                return (T)dicItems[key].Value;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Set the value of the key, and create or update the configuration items.
        /// </summary>
        /// <param name="key">Configuration item key.</param>
        /// <param name="value">Object value.</param>
        public void SetValue(SoundConfigKeys key, object value)
        {
            // An existing item is updated in place, so any other reference to that SoundConfigItem
            // sees the new value.
            if (dicItems.ContainsKey(key))
                dicItems[key].Value = value;
            else 
            {
                SoundConfigItem newItem = new SoundConfigItem(key, value);
                dicItems.Add(key, newItem);
            }
        }

        /// <summary>
        /// Get or set the type of component.
        /// </summary>
        public SoundComponentType ComponentType
        {
            get { return componentType; }
            set { componentType = value; }
        }

        /// <summary>
        /// Get the sound parameter configuration item.
        /// </summary>
        public Dictionary<SoundConfigKeys, SoundConfigItem> Settings
        {
            get { return dicItems; }
        }

        /// <summary>
        /// Get the list of audio.
        /// </summary>
        public List<AudioClip> Clips
        {
            get { return listClips; }
        }

        /// <summary>
        /// Read from an XML element.
        /// </summary>
        /// <param name="elemComponent">XML elements.</param>
        /// <param name="nsmgr">The serialized XML namespace manager.</param>
        protected virtual void FromXml(string basePath, XmlElement elemComponent, XmlNamespaceManager nsmgr)
        {
            // Reads name, type, clips and settings from a component element. Clips and settings
            // are cleared first, so an earlier load leaves nothing behind.
            XmlDocument document = elemComponent.OwnerDocument;

            Name = XmlHelper.GetValueByInnerText(elemComponent, "k:name", nsmgr, "");

            // Read the type of audio.
            string strType = XmlHelper.GetValueByInnerText(elemComponent, "k:type", nsmgr, "");
            // Whatever EnumHelper.Parse does with an empty or unknown type string decides whether
            // loading fails here.
            componentType = (SoundComponentType)EnumHelper.Parse(typeof(SoundComponentType), strType);

            // Read the audio clips.
            listClips.Clear();
            // A missing "clips" element makes this null, and the foreach below then throws.
            XmlElement elemClips = elemComponent.SelectSingleNode("k:clips", nsmgr) as XmlElement;
            foreach (XmlElement elemClip in elemClips.ChildNodes.OfType<XmlElement>())
            {
                // Only child elements named "clip" are read; other nodes are skipped.
                if (elemClip.Name != "clip")
                    continue;

                AudioClip clip = AudioClip.FromXml(basePath, elemClip, nsmgr);
                // A clip that AudioClip.FromXml returns as null is dropped, not stored.
                if (clip != null)
                    listClips.Add(clip);
            }

            // Load the configuration items.
            dicItems.Clear();
            // As with clips, the "settings" element must be present for the loop below to run.
            XmlElement elemSettings = elemComponent.SelectSingleNode("k:settings", nsmgr) as XmlElement;
            foreach (XmlElement elemItem in elemSettings.ChildNodes.OfType<XmlElement>())
            {
                if (elemItem.Name != "setting")
                    continue;

                string key = elemItem.GetAttribute("id");
                string name = elemItem.GetAttribute("name");
                string valueString = elemItem.InnerText;

                byte keyValue;
                // Ids that are not a byte or not a defined SoundConfigKeys value are ignored, so
                // unknown settings never reach the dictionary.
                if (byte.TryParse(key, out keyValue) && Enum.IsDefined(typeof(SoundConfigKeys), (SoundConfigKeys)keyValue))
                {
                    SoundConfigItem configItem = null;
                    // A value that ValueFromString cannot parse drops only that one setting; the
                    // rest of the document still loads.
                    try
                    {
                        configItem = new SoundConfigItem((SoundConfigKeys)keyValue, null);
                        configItem.ValueFromString(valueString);
                    }
                    catch (Exception)
                    {
                        configItem = null;
                        continue;
                    }

                    // If an id appears twice, the later setting wins.
                    if (dicItems.ContainsKey(configItem.Key))
                        dicItems[configItem.Key] = configItem;
                    else
                        dicItems.Add(configItem.Key, configItem);
                }
            }
        }

        /// <summary>
        /// Serialize into an XML element.
        /// </summary>
        /// <param name="elemComponent">XML element.</param>
        protected virtual void ToXml(string basePath, XmlElement elemComponent)
        {
            // Writes name, type, clips and settings as children of the given element, in the
            // namespace of that element.
            XmlDocument document = elemComponent.OwnerDocument;

            // Write the type of component.
            XmlHelper.SetValueByInnerText(elemComponent, "name", Name);
            XmlHelper.SetValueByInnerText(elemComponent, "type", EnumHelper.GetName(typeof(SoundComponentType), componentType));

            // Write the audio files.
            XmlElement elemClips = elemComponent.AppendChild(document.CreateElement("clips", elemComponent.NamespaceURI)) as XmlElement;
            foreach (AudioClip clip in listClips)
                clip.Save(basePath, elemClips);

            // write configuration items.
            XmlElement elemSettings = elemComponent.AppendChild(document.CreateElement("settings", elemComponent.NamespaceURI)) as XmlElement;
            foreach (SoundConfigItem configItem in dicItems.Values)
            {
                XmlElement elemItem = elemSettings.AppendChild(document.CreateElement("setting", elemSettings.NamespaceURI)) as XmlElement;
                // The numeric id is what FromXml reads back. The "name" attribute is written for
                // readability and is never read when loading.
                elemItem.SetAttribute("id", ((byte)configItem.Key).ToString());
                elemItem.SetAttribute("name", configItem.Key.ToString());
                elemItem.InnerText = configItem.ValueToString();
            }
        }

        /// <summary>
        /// Read the audio configuration from the document.
        /// <param name="fileName">Document file name.</param>
        /// </summary>
        public virtual void ReadXml(string fileName)
        {
            // The full path is taken so that basePath, which clip file paths are resolved against,
            // is the document's own folder.
            string fileNameFull = Path.GetFullPath(fileName);

            // Emptying current configuration items.
            dicItems.Clear();

            // Get the location of the file path.
            string basePath = Path.GetDirectoryName(fileNameFull);

            // Load document.
            XmlDocument document = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by the file are not fetched
            // while loading.
            document.XmlResolver = null;
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(document.NameTable);
            nsmgr.AddNamespace("k", NamesapceURI);

            document.Load(fileName);
            // Check the root node is match specification.
            XmlElement root = document.DocumentElement;
            // Only a root named "soundComponent" is accepted. Any other root throws
            // FormatException before any settings are read.
            if (root.Name != "soundComponent")
                throw new FormatException();

            // Load the XML document.
            FromXml(basePath, root, nsmgr);
        }

        /// <summary>
        /// Write the audio configuration to the document.
        /// <param name="fileName">Document file name.</param>
        /// </summary>
        public virtual void WriteXml(string fileName)
        {
            // Clip paths are saved relative to this folder, the same base that ReadXml uses when
            // loading.
            string basePath = Path.GetDirectoryName(Path.GetFullPath(fileName));

            // Create a document.
            XmlDocument document = new XmlDocument();
            XmlDeclaration declaration = document.CreateXmlDeclaration("1.0", "utf-8", null);
            document.AppendChild(declaration);

            // Create the root element.
            XmlElement root = document.CreateElement("soundComponent", NamesapceURI);
            root.SetAttribute("ToolsVersion", "1.0");
            // The root is already in NamesapceURI; setting xmlns as well makes it the default
            // namespace, so the unprefixed children written later belong to it.
            root.SetAttribute("xmlns", NamesapceURI);
            document.AppendChild(root);

            XmlElement elemComponent = document.DocumentElement;

            // Write to the XML.
            ToXml(basePath, elemComponent);

            // Save the XML document.
            document.Save(fileName);
        }
    }
}
