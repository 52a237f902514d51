/*
 * Holds one manufactured device's production, sales and publication data and saves it to and loads
 * it from a flat XML element. ToXml writes each property as a named child through the
 * Brivono.Utils extension methods and FromXml reads the same names back, so the two must keep
 * matching element names. Save and Load wrap them with a data root element and a UTF-8 file. Enum
 * properties travel as numbers, except Published, which is written as its name and parsed
 * leniently on reading.
 */
using System;
using System.IO;
using System.Xml;
using Brivono.Utils;

namespace SelneRia {
    /// <summary>
    /// 设备数据
    /// </summary>
    public class DeviceRecord {
        /// <summary>
        /// 设备本地编号
        /// </summary>
        public uint DeviceId { get; set; }

        /// <summary>
        /// 设备 ISN (GUID)
        /// </summary>
        public Guid DeviceISN { get; set; }

        /// <summary>
        /// 工厂编号
        /// </summary>
        public FactoryIds FactoryId { get; set; }

        /// <summary>
        /// 产品机型编号
        /// </summary>
        public FirmwareId DeviceModelId { get; set; }

        /// <summary>
        /// 出厂日期 (不含时间)
        /// </summary>
        public DateTime DateProduced { get; set; }

        /// <summary>
        /// 出厂日序号 (以出厂日归零)
        /// </summary>
        public ushort IndexProduced { get; set; }

        /// <summary>
        /// 产品版本编号
        /// </summary>
        public RegionId ChannelId { get; set; }

        /// <summary>
        /// 序列号 (产品序列号), 如：CX5-US13T1-16
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// 固件版本号
        /// </summary>
        public Version FirmwareVersion { get; set; }

        /// <summary>
        /// 下线日期 (包装入库)
        /// </summary>
        public DateTime? DateLeaveFactory { get; set; }

        /// <summary>
        /// 售出日期 (通常同于销售单)
        /// </summary>
        public DateTime? DateSold { get; set; }

        /// <summary>
        /// 报废日期
        /// </summary>
        public DateTime? DateDisused { get; set; }

        /// <summary>
        /// 设备是否可用 (默认 1 ，报废后为 0)
        /// </summary>
        public DeviceStateEnums DeviceState { get; set; }

        /// <summary>
        /// 批注
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 生产流水单编号
        /// </summary>
        public uint ProductionOrderId { get; set; }

        /// <summary>
        /// 生产流水单 GUID
        /// </summary>
        public Guid ProductionOrderGuid { get; set; }

        /// <summary>
        /// 销售单编号
        /// </summary>
        public uint SalesOrderId { get; set; }

        /// <summary>
        /// 销售单 GUID
        /// </summary>
        public Guid SalesOrderGuid { get; set; }

        /// <summary>
        /// 数据创建时间
        /// </summary>
        public DateTime DateCreated { get; set; }

        /// <summary>
        /// 数据最后修改时间
        /// </summary>
        public DateTime DateModified { get; set; }

        /// <summary>
        /// 是否同步 (对应SYNC)
        /// </summary>
        public DeviceRecordState Published { get; set; }


        /// <summary>
        /// Free-text note stored alongside Published; it is written and read as plain inner text
        /// with no parsing.
        /// </summary>
        public string PublishLog { get; set; }

        /// <summary>
        /// 获取生成的产品序列号
        /// </summary>
        public string GetSerialNumber() {
            // Builds the serial from model, factory, production date and daily index rather than
            // reading the SerialNumber property, so the two can differ if either is edited on its
            // own.
            SerialNumber serial = new SerialNumber(
                this.DeviceModelId,
                this.FactoryId,
                this.DateProduced,
                this.IndexProduced
                );
            return serial.ToString();
        }

        /// <summary>
        /// Writes into a caller-supplied element; enums are cast to their underlying numbers, e.g.
        /// FactoryId as a ushort, and Guids are written as 32 lowercase hex digits without hyphens.
        /// </summary>
        public void ToXml(XmlElement elemData) {
            elemData.SetValueByInnerText("DeviceId", DeviceId.ToString());
            elemData.SetValueByInnerText("DeviceGuid", DeviceISN.ToString("N").ToLower());
            elemData.SetValueByInnerText("FactoryId", ((ushort)FactoryId).ToString());
            elemData.SetValueByInnerText("DeviceModelId", ((ushort)DeviceModelId).ToString());
            // Dates use the default DateTime.ToString, which depends on the current culture, so
            // reading them back relies on a compatible culture.
            elemData.SetValueByInnerText("DateProduced", DateProduced.ToString());
            elemData.SetValueByInnerText("IndexProduced", IndexProduced.ToString());
            elemData.SetValueByInnerText("ChannelId", ((uint)ChannelId).ToString());
            elemData.SetValueByInnerText("SerialNumber", SerialNumber);
            // FirmwareVersion must be set before calling this, since ToString on a null Version
            // throws.
            elemData.SetValueByInnerText("FirmwareVersion", FirmwareVersion.ToString());
            elemData.SetValueByInnerText("DeviceState", ((byte)DeviceState).ToString());
            // Missing optional dates are passed as null rather than as an empty string.
            elemData.SetValueByInnerText("DateLeaveFactory", DateLeaveFactory == null ? null : DateLeaveFactory.Value.ToString());
            elemData.SetValueByInnerText("DateSold", DateSold == null ? null : DateSold.Value.ToString());
            elemData.SetValueByInnerText("DateDisused", DateDisused == null ? null : DateDisused.Value.ToString());
            elemData.SetValueByInnerText("Description", Description);
            elemData.SetValueByInnerText("SalesOrderId", SalesOrderId.ToString());
            elemData.SetValueByInnerText("SalesOrderGuid", SalesOrderGuid.ToString("N").ToLower());
            elemData.SetValueByInnerText("ProductionOrderId", ProductionOrderId.ToString());
            elemData.SetValueByInnerText("ProductionOrderGuid", ProductionOrderGuid.ToString("N").ToLower());
            elemData.SetValueByInnerText("DateCreated", DateCreated.ToString());
            elemData.SetValueByInnerText("DateModified", DateModified.ToString());
            // Published is written by enum name, e.g. Waiting, which FromXml parses back by name.
            elemData.SetValueByInnerText("Published", Published.ToString());
            elemData.SetValueByInnerText("PublishLog", PublishLog);
        }

        /// <summary>
        /// Fills a new record property by property from the child elements ToXml wrote; the
        /// Published block afterwards also accepts older true/false text.
        /// </summary>
        public static DeviceRecord FromXml(XmlElement elemData) {
            var entry = new DeviceRecord();
            entry.DeviceId = elemData.GetValueByInnerTextUInt32("DeviceId");
            entry.DeviceISN = elemData.GetValueByInnerTextGuid("DeviceGuid");
            entry.FactoryId = (FactoryIds)elemData.GetValueByInnerTextUInt16("FactoryId");
            // Written as a ushort but read as an Int32, which holds every ushort value, so the
            // cast back to FirmwareId keeps the number.
            entry.DeviceModelId = (FirmwareId)elemData.GetValueByInnerTextInt32("DeviceModelId");
            entry.DateProduced = elemData.GetValueByInnerTextDateTime("DateProduced", null, new DateTime(1970, 1, 1));
            entry.IndexProduced = elemData.GetValueByInnerTextUInt16("IndexProduced");
            entry.ChannelId = (RegionId)elemData.GetValueByInnerTextUInt32("ChannelId");
            entry.SerialNumber = elemData.GetValueByInnerText("SerialNumber");
            entry.FirmwareVersion = elemData.GetValueByInnerTextVersion("FirmwareVersion", null, new Version(0, 0, 0, 0));
            entry.DeviceState = (DeviceStateEnums)elemData.GetValueByInnerTextInt32("DeviceState");
            entry.DateLeaveFactory = elemData.GetValueByInnerTextDateTime2("DateLeaveFactory");
            entry.DateSold = elemData.GetValueByInnerTextDateTime2("DateSold");
            entry.DateDisused = elemData.GetValueByInnerTextDateTime2("DateDisused");
            // Read as inner text, as ToXml writes it, so escaped characters come back as they were.
            entry.Description = elemData.GetValueByInnerText("Description");
            entry.SalesOrderId = elemData.GetValueByInnerTextUInt32("SalesOrderId");
            entry.SalesOrderGuid = elemData.GetValueByInnerTextGuid("SalesOrderGuid");
            entry.ProductionOrderId = elemData.GetValueByInnerTextUInt32("ProductionOrderId");
            entry.ProductionOrderGuid = elemData.GetValueByInnerTextGuid("ProductionOrderGuid");
            entry.DateCreated = elemData.GetValueByInnerTextDateTime("DateCreated", null, new DateTime(1970, 1, 1));
            entry.DateModified = elemData.GetValueByInnerTextDateTime("DateModified", null, new DateTime(1970, 1, 1));
            // Published may hold an enum name, a number, or true/false text from older data.
            string published = elemData.GetValueByInnerText("Published", null, "Unknown");
            // 兼容原始数据判断
            entry.PublishLog = elemData.GetValueByInnerText("PublishLog");
            // Mapping: empty gives Unknown; " TRUE " trims and lowercases to true and gives
            // Published; "false" gives Waiting; other text goes to Enum.TryParse ignoring case, so
            // "waiting" or a numeric string such as "2" is accepted, and anything unparseable
            // falls back to Unknown.
            if(string.IsNullOrEmpty(published)) {
                entry.Published = DeviceRecordState.Unknown;
            } else {
                published = published.Trim().ToLower();
                if(published == "true") {
                    entry.Published = DeviceRecordState.Published;
                } else if(published == "false") {
                    entry.Published = DeviceRecordState.Waiting;
                } else {
                    DeviceRecordState state;
                    if(Enum.TryParse(published, true, out state)) {
                        entry.Published = state;
                    } else {
                        entry.Published = DeviceRecordState.Unknown;
                    }
                }
            }
            return entry;
        }

        public static DeviceRecord Load(string fileName) {
            // The whole file is decoded as UTF-8 text first, so an encoding named in the XML
            // declaration does not change how the bytes are read.
            var xml = File.ReadAllText(fileName, System.Text.Encoding.UTF8);
            var doc = new XmlDocument();
            // No resolver is set, so loading does not fetch external resources the file refers to.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            // The root element's name is not checked; whatever root the document has is read as
            // record data.
            return FromXml(doc.DocumentElement);
        }

        public void Save(string fileName) {
            var doc = new XmlDocument();
            // The root is named data with no namespace; Load reads whatever root it finds, so
            // files from Save load back.
            var elem = doc.AppendChild(doc.CreateElement("data")) as XmlElement;
            this.ToXml(elem);
            doc.Save(fileName);
        }
    }
}
