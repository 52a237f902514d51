/*
 * Wraps the device administration API. Each operation posts a form-urlencoded dictionary to one
 * admin URL through the base Request, with a 10000 ms timeout, and ProcessHtml parses the loaded
 * page into a CustomResponse. The response's data element is then turned into a DeviceRecord. A
 * non-success code, a missing data element, or a record whose GUID differs from the one sent
 * raises an exception. Add creates the device with its identity fields only and then relies on
 * Update(record) to write the rest. UpdateAll queries first, adds the device when the server has
 * none, and then posts every field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using SelneRia.UI;

namespace SelneRia.AdminTools
{
	public class DeviceRequest : BrowserRequest
	{
		public DeviceRequest()
			: base()
		{
		}

		/// <summary>
		/// Callback handed to Request; it reads the loaded page into a CustomResponse, which each
		/// caller casts the result back to.
		/// </summary>
		private object ProcessHtml(WebBrowser browser)
		{
			return CustomResponse.Parse(browser);
		}

		/// <summary>
		/// Takes two round trips. The add call sends only the GUID, factory id and model id. The
		/// remaining arguments are then copied onto the returned record and posted by
		/// Update(record), whose result is returned.
		/// </summary>
		public DeviceRecord Add(Guid deviceGuid, FactoryIds factoryId, FirmwareId deviceModelId, RegionId channelId,
			Version firmwareVersion, DeviceStateEnums state, DateTime? dateLeaveFactory = null, DateTime? dateSold = null, DateTime? dateDisused = null, string description = "")
		{
			var data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			// GUIDs are sent as 32 lowercase hex digits without dashes ("N" format), the same form
			// every call in this class uses.
			data.Add("DeviceGuid", deviceGuid.ToString("N").ToLower());
			// Enums are sent as their underlying numbers, cast to byte for the factory and to
			// ushort for the model.
			data.Add("FactoryId", ((byte)factoryId).ToString());
			data.Add("DeviceModelId", ((ushort)deviceModelId).ToString());
			var response = Request(new BrowserCallBack(ProcessHtml), WebsiteAdminUrls.Default.ApiUrl_DeviceAdd, data,
				"Content-Type: application/x-www-form-urlencoded", 10000) as CustomResponse;

			if (response.Code != ResponseCode.Success)
			{
				throw new RequestException(response.Code, response.Message, response.RedirectUri);
			}

			var xml = response.DataElement;
			if (xml == null)
			{
				throw new RequestException(ResponseCode.BadResponseData, "Bad response.");
			}

			var record = DeviceRecord.FromXml(xml);
			// Rejects a response that describes some other device, so the following update never
			// targets a different record.
			if (record.DeviceISN != deviceGuid)
			{
				throw new Exception("Bad response.");
			}

			record.ChannelId = channelId;
			record.FirmwareVersion = firmwareVersion;
			record.DeviceState = state;
			record.DateLeaveFactory = dateLeaveFactory;
			record.DateSold = dateSold;
			record.DateDisused = dateDisused;
			record.Description = description;

			return Update(record);
		}

		/// <summary>
		/// Fetches the current record and returns it without a write when two things hold: the
		/// stored serial number equals what GetSerialNumber computes, and every editable field
		/// already equals its argument. Otherwise the fields are replaced and Update(record) posts
		/// them.
		/// </summary>
		public DeviceRecord Update(Guid deviceISN, RegionId channelId,
			Version firmwareVersion, DeviceStateEnums state, DateTime? dateLeaveFactory = null, DateTime? dateSold = null, DateTime? dateDisused = null, string description = "")
		{
			var record = Query(deviceISN);
			if (record.SerialNumber == record.GetSerialNumber() &&
				record.ChannelId == channelId &&
				record.FirmwareVersion == firmwareVersion &&
				record.DeviceState == state &&
				record.DateLeaveFactory == dateLeaveFactory &&
				record.DateSold == dateSold &&
				record.DateDisused == dateDisused &&
				record.Description == description)
			{
				return record;
			}

			record.ChannelId = channelId;
			record.FirmwareVersion = firmwareVersion;
			record.DeviceState = state;
			record.DateLeaveFactory = dateLeaveFactory;
			record.DateSold = dateSold;
			record.DateDisused = dateDisused;
			record.Description = description;

			return Update(record);
		}

		/// <summary>
		/// Posts the editable fields plus the computed serial number; factory and model ids are not
		/// sent. A missing date is sent as an empty string, and a present one in the sortable "s"
		/// pattern yyyy-MM-ddTHH:mm:ss.
		/// </summary>
		protected DeviceRecord Update(DeviceRecord record)
		{
			var data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			data.Add("DeviceGuid", record.DeviceISN.ToString("N").ToLower());
			data.Add("SerialNumber", record.GetSerialNumber());
			data.Add("ChannelId", ((UInt32)record.ChannelId).ToString());
			data.Add("FirmwareVersion", record.FirmwareVersion.ToString());
			data.Add("DateLeaveFactory", !record.DateLeaveFactory.HasValue ? "" : record.DateLeaveFactory.Value.ToString("s"));
			data.Add("DateSold", !record.DateSold.HasValue ? "" : record.DateSold.Value.ToString("s"));
			data.Add("DateDisused", !record.DateDisused.HasValue ? "" : record.DateDisused.Value.ToString("s"));
			data.Add("DeviceState", ((byte)record.DeviceState).ToString());
			data.Add("Description", record.Description);

			var response = Request(new BrowserCallBack(ProcessHtml), WebsiteAdminUrls.Default.ApiUrl_DeviceUpdate, data,
				"Content-Type: application/x-www-form-urlencoded", 10000) as CustomResponse;

			if (response.Code != ResponseCode.Success)
			{
				throw new RequestException(response.Code, response.Message, response.RedirectUri);
			}

			var xml = response.DataElement;
			if (xml == null)
			{
				throw new RequestException(ResponseCode.BadResponseData, "Bad response.");
			}

			// The server's parsed copy is returned rather than the argument, so the caller gets
			// the values as stored.
			var wantTo = DeviceRecord.FromXml(xml);
			if (wantTo.DeviceISN != record.DeviceISN)
			{
				throw new Exception("Bad response.");
			}

			return wantTo;
		}

		/// <summary>
		/// Brings the server record in line with a complete local record. When all compared fields
		/// already match, the server's copy is returned untouched. When the server's production
		/// date is newer, the call is refused. When the query reports NoResult, the device is
		/// created first. Finally, every field is posted to the update-all URL.
		/// </summary>
		public DeviceRecord UpdateAll(DeviceRecord record)
		{
			var data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			CustomResponse response = null;

			DeviceRecord wrote = null;
			try
			{
				// Query throws RequestException for server-side failure codes. Only NoResult is
				// treated as "not there yet"; any other code propagates.
				wrote = Query(record.DeviceISN);
				// The version check compares DateProduced and is skipped while the server record
				// has no serial number. Its message says the local record is older than the
				// server's.
				if (!string.IsNullOrEmpty(wrote.SerialNumber) && wrote.DateProduced > record.DateProduced)
				{
					throw new Exception("比服务器上的记录版本更旧。");
				}
				// Because the stored serial must equal the computed one, a server record whose
				// serial drifted is rewritten even when every other field matches.
				if (wrote.SerialNumber == wrote.GetSerialNumber() &&
					wrote.DeviceISN == record.DeviceISN &&
					wrote.FactoryId == record.FactoryId &&
					wrote.DeviceModelId == record.DeviceModelId &&
					wrote.DateProduced == record.DateProduced &&
					wrote.IndexProduced == record.IndexProduced &&
					wrote.ChannelId == record.ChannelId &&
					wrote.SerialNumber == record.SerialNumber &&
					wrote.FirmwareVersion == record.FirmwareVersion &&
					wrote.DateLeaveFactory == record.DateLeaveFactory &&
					wrote.DateSold == record.DateSold &&
					wrote.DateDisused == record.DateDisused &&
					wrote.DeviceState == record.DeviceState &&
					wrote.Description == record.Description &&
					wrote.SalesOrderId == record.SalesOrderId &&
					wrote.SalesOrderGuid == record.SalesOrderGuid &&
					wrote.ProductionOrderId == record.ProductionOrderId &&
					wrote.ProductionOrderGuid == record.ProductionOrderGuid &&
					wrote.DateCreated == record.DateCreated &&
					wrote.DateModified == record.DateModified)
				{
					return wrote;
				}
			}
			catch (RequestException ex)
			{
				if (ex.Code == ResponseCode.NoResult) // 不存在记录时返回 null
				{
					wrote = null;
				}
				else
				{
					throw ex;
				}
			}

			// Reached only after NoResult. The add call creates the device with its identity
			// fields so the update-all post below has a record to overwrite.
			if (wrote == null)
			{
				data.Add("DeviceGuid", record.DeviceISN.ToString("N").ToLower());
				data.Add("FactoryId", ((byte)record.FactoryId).ToString());
				data.Add("DeviceModelId", ((ushort)record.DeviceModelId).ToString());
				response = Request(new BrowserCallBack(ProcessHtml), WebsiteAdminUrls.Default.ApiUrl_DeviceAdd, data,
					"Content-Type: application/x-www-form-urlencoded", 10000) as CustomResponse;

				if (response.Code != ResponseCode.Success)
				{
					throw new RequestException(response.Code, response.Message, response.RedirectUri);
				}

				var xml = response.DataElement;
				if (xml == null)
				{
					throw new RequestException(ResponseCode.BadResponseData, "Bad response.");
				}

				wrote = DeviceRecord.FromXml(xml);
				if (wrote.DeviceISN != record.DeviceISN)
				{
					throw new Exception("Bad response.");
				}
			}

			if (wrote.DeviceISN != record.DeviceISN)
			{
				throw new Exception("数据查询失败。");
			}

			// Version of record is greater than version of wrote.
			data.Clear();
			// Unlike Update(record), this post also carries the identity, production index and
			// date, and order fields, with the order GUIDs in the same lowercase "N" form.
			data.Add("DeviceGuid", record.DeviceISN.ToString("N").ToLower());
			data.Add("FactoryId", ((byte)record.FactoryId).ToString());
			data.Add("DeviceModelId", ((ushort)record.DeviceModelId).ToString());
			data.Add("IndexProduced", record.IndexProduced.ToString());
			data.Add("DateProduced", record.DateProduced.ToString("s"));
			data.Add("SerialNumber", record.GetSerialNumber());
			data.Add("ChannelId", ((UInt32)record.ChannelId).ToString());
			data.Add("FirmwareVersion", record.FirmwareVersion.ToString());
			data.Add("DateLeaveFactory", record.DateLeaveFactory == null ? "" : record.DateLeaveFactory.Value.ToString("s"));
			data.Add("DateSold", record.DateSold == null ? "" : record.DateSold.Value.ToString("s"));
			data.Add("DateDisused", record.DateDisused == null ? "" : record.DateDisused.Value.ToString("s"));
			data.Add("DeviceState", ((byte)record.DeviceState).ToString());
			data.Add("Description", record.Description);
			data.Add("SalesOrderId", record.SalesOrderId.ToString());
			data.Add("SalesOrderGuid", record.SalesOrderGuid.ToString("N").ToLower());
			data.Add("ProductionOrderId", record.ProductionOrderId.ToString());
			data.Add("ProductionOrderGuid", record.ProductionOrderGuid.ToString("N").ToLower());

			response = Request(new BrowserCallBack(ProcessHtml), WebsiteAdminUrls.Default.ApiUrl_DeviceUpdateAll, data,
					"Content-Type: application/x-www-form-urlencoded", 10000) as CustomResponse;

			if (response.Code != ResponseCode.Success)
			{
				throw new RequestException(response.Code, response.Message, response.RedirectUri);
			}

			XmlElement xmlOfResult = response.DataElement;
			if (xmlOfResult == null)
			{
				throw new RequestException(ResponseCode.BadResponseData, "Bad response.");
			}

			var wantTo = DeviceRecord.FromXml(xmlOfResult);
			if (wantTo.DeviceISN != record.DeviceISN)
			{
				throw new Exception("Bad response.");
			}

			return wantTo;
		}

		/// <summary>
		/// Sends whichever identifiers are given. The serial number is upper-cased.
		/// </summary>
		protected DeviceRecord Query(Guid? deviceISN, string serialNumber)
		{
			// Both keys are optional; with neither given, the dictionary stays empty and the
			// request is still sent.
			var data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			if (deviceISN.HasValue)
				data.Add("DeviceGuid", deviceISN.Value.ToString("N").ToLower());
			if (!string.IsNullOrEmpty(serialNumber))
				data.Add("SerialNumber", serialNumber.ToUpper());

			var response = Request(new BrowserCallBack(ProcessHtml), WebsiteAdminUrls.Default.ApiUrl_DeviceGet, data,
				"Content-Type: application/x-www-form-urlencoded", 10000) as CustomResponse;

			if (response.Code != ResponseCode.Success)
			{
				throw new RequestException(response.Code, response.Message, response.RedirectUri);
			}

			var xml = response.DataElement;
			if (xml == null)
			{
				throw new RequestException(ResponseCode.BadResponseData, "Bad response.");
			}
			// No identity check is done here; the public overloads compare the returned record
			// with what was asked for.
			return DeviceRecord.FromXml(xml);
		}

		public DeviceRecord Query(Guid deviceISN)
		{
			var record = Query(deviceISN, null);
			if (record.DeviceISN != deviceISN)
			{
				throw new Exception("Bad response.");
			}
			return record;
		}

		public DeviceRecord Query(string serialNumber)
		{
			var record = Query(null, serialNumber);
			// The comparison ignores case because the request upper-cases the serial number, so
			// asking for "ab12" accepts a record holding "AB12".
			if (!string.Equals(record.SerialNumber, serialNumber, StringComparison.OrdinalIgnoreCase))
			{
				throw new Exception("Bad response.");
			}
			return record;
		}

		/// <summary>
		/// Returns the record the server reports for the deleted device, after the same GUID check
		/// as the other calls.
		/// </summary>
		public DeviceRecord Delete(Guid deviceISN)
		{
			var data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			data.Add("DeviceGuid", deviceISN.ToString("N").ToLower());

			var response = Request(new BrowserCallBack(ProcessHtml), WebsiteAdminUrls.Default.ApiUrl_DeviceDelete, data,
				"Content-Type: application/x-www-form-urlencoded", 10000) as CustomResponse;

			if (response.Code != ResponseCode.Success)
			{
				throw new RequestException(response.Code, response.Message, response.RedirectUri);
			}

			var xml = response.DataElement;
			if (xml == null)
			{
				throw new RequestException(ResponseCode.BadResponseData, "Bad response.");
			}

			var record = DeviceRecord.FromXml(xml);
			if (record.DeviceISN != deviceISN)
			{
				throw new Exception("Bad response.");
			}

			return record;
		}
	}
}
