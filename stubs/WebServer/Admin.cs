// Stand-in for the website's admin interfaces (sign-in, account, sign-out) and its device
// registry, part of the website stand-in (Program.cs); the admin tools (002) name them in their
// AdminWebsite resource:
//   api/admin/login      form: username, password, code (not checked); answers the admin's
//                        message page (HTML) with "登录成功" or the refusal
//   api/admin/account    AdminUserId, AdminUserName, RoleName
//   api/admin/logout
//   api/device/add|update|updateall|get|delete   form: DeviceGuid (or SerialNumber for get) and
//                        the fields to set; each answers the device's record (DeviceRecord's fields)
// The one admin is admin / admin123. Devices are kept in DATADIR/devices.xml; the device
// interfaces need a signed-in admin.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Xml;

namespace WebServer
{
	public partial class Server
	{
		/// <summary>
		/// The sessions in which the admin has signed in.
		/// </summary>
		readonly HashSet<string> adminSessions = new HashSet<string>();
		XmlDocument devices;

		string DevicesFile
		{
			get { return Path.Combine(DataDir, "devices.xml"); }
		}

		void AddAdminRoutes()
		{
			devices = new XmlDocument();
			if (File.Exists(DevicesFile)) devices.Load(DevicesFile);
			else devices.LoadXml("<devices />");

			Routes["/api/admin/login"] = AdminLogin;
			Routes["/api/admin/account"] = call => adminSessions.Contains(call.SessionId)
				? Reply(Code.Success, "OK", "<AdminUserId>1</AdminUserId><AdminUserName>admin</AdminUserName><RoleName>超级管理员</RoleName>")
				: Reply(Code.AccessDenied, "Require Login.");
			Routes["/api/admin/logout"] = call => Reply(Code.Success, adminSessions.Remove(call.SessionId) ? "Signed out." : "Not signed in.");
			foreach (var action in new[] { "add", "update", "updateall", "get", "delete" })
				Routes["/api/device/" + action] = call => Device(call, action);
		}

		string AdminLogin(Call call)
		{
			bool ok = call.Form["username"] == "admin" && call.Form["password"] == "admin123";
			if (ok) adminSessions.Add(call.SessionId);
			string message = ok ? "登录成功 You have successfully logged in" : "用户名或密码错误 Wrong user name or password";
			Send(call.Context.Response, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(
				"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>提示信息</title></head><body><div>" + HttpUtility.HtmlEncode(message) + "</div></body></html>"));
			return null;
		}

		/// <summary>
		/// Finds the device by DeviceGuid (or SerialNumber); add makes it, delete takes it out,
		/// the others set every posted field but the keys.
		/// </summary>
		string Device(Call call, string action)
		{
			if (!adminSessions.Contains(call.SessionId))
				return Reply(Code.AccessDenied, "Require Login.");

			string guid = call.Form["DeviceGuid"], serial = call.Form["SerialNumber"];
			XmlElement device = null;
			foreach (XmlElement d in devices.DocumentElement.ChildNodes)
			{
				if (guid != null ? d["DeviceGuid"].InnerText == guid.ToLower() : d["SerialNumber"].InnerText == (serial ?? "").ToUpper())
					device = d;
			}
			bool add = action == "add";
			if (add == (device != null))
				return Reply(add ? Code.ErrorParameters : Code.NoResult, add ? "The device exists." : "No such device.");

			string now = DateTime.Now.ToString("s");
			if (add)
			{
				device = (XmlElement)devices.DocumentElement.AppendChild(devices.CreateElement("device"));
				foreach (var name in new[] { "DeviceId", "DeviceGuid", "SerialNumber", "DateCreated" })
					device.AppendChild(devices.CreateElement(name));
				device["DeviceId"].InnerText = devices.DocumentElement.ChildNodes.Count.ToString();
				device["DeviceGuid"].InnerText = guid.ToLower();
				device["DateCreated"].InnerText = now;
			}
			if (action == "delete")
				devices.DocumentElement.RemoveChild(device);
			else if (action != "get")
			{
				foreach (string name in call.Form)
				{
					if (name == null || name == "DeviceGuid" || name == "DeviceId") continue;
					(device[name] ?? device.AppendChild(devices.CreateElement(name))).InnerText = call.Form[name];
				}
				(device["DateModified"] ?? device.AppendChild(devices.CreateElement("DateModified"))).InnerText = now;
			}
			devices.Save(DevicesFile);
			return Reply(Code.Success, "OK", device.InnerXml);
		}
	}
}
