// Stand-in for the website's member interfaces (sign-in, account, sign-out, change password)
// and its licence interface, part of the website stand-in (Program.cs). Members come from
// DATADIR/members.xml, written with two members when missing; their passwords are kept there
// in plain text. A member's account data is its element in that file, less the password (the
// demo member owns two sounds of the catalogue, Catalogue.cs). The
// licence interface always refuses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace WebServer
{
	public partial class Server
	{
		const string DefaultMembers = @"<?xml version=""1.0"" encoding=""utf-8""?>
<members>
  <member>
    <UserId>1001</UserId><UserName>demo</UserName><DisplayName>Demo Member</DisplayName>
    <Email>demo@example.com</Email><Password>demo123</Password>
    <GroupName>Member</GroupName><IsVIP>false</IsVIP>
    <AmountRMB>80.00</AmountRMB><AmountUSD>12.50</AmountUSD><AmountEUR>11.00</AmountEUR><Points>120</Points>
    <Resources><Id>a1000000000000000000000000000001</Id><Id>a1000000000000000000000000000006</Id></Resources>
  </member>
  <member>
    <UserId>1002</UserId><UserName>vip</UserName><DisplayName></DisplayName>
    <Email>vip@example.com</Email><Password>vip12345</Password>
    <GroupName>VIP</GroupName><IsVIP>true</IsVIP>
    <AmountRMB>0</AmountRMB><AmountUSD>0</AmountUSD><AmountEUR>0</AmountEUR><Points>0</Points>
    <Resources />
  </member>
</members>
";

		XmlDocument members;
		/// <summary>
		/// The signed-in member of each session.
		/// </summary>
		readonly Dictionary<string, XmlElement> sessions = new Dictionary<string, XmlElement>();

		string MembersFile
		{
			get { return Path.Combine(DataDir, "members.xml"); }
		}

		void AddMemberRoutes()
		{
			if (!File.Exists(MembersFile)) File.WriteAllText(MembersFile, DefaultMembers);
			members = new XmlDocument();
			members.Load(MembersFile);

			Routes["/api/member/login"] = Login;
			Routes["/api/member/account"] = Account;
			Routes["/api/member/logout"] = Logout;
			Routes["/api/member/changepassword"] = ChangePassword;
			Routes["/api/license/get"] = call => Reply(Code.AccessDenied, "No licence is issued for this sound.");
		}

		XmlElement FindMember(string email)
		{
			foreach (XmlElement member in members.DocumentElement.SelectNodes("member"))
			{
				if (string.Equals(member["Email"].InnerText, email, StringComparison.OrdinalIgnoreCase))
					return member;
			}
			return null;
		}

		/// <summary>
		/// Form: Email, Password. Replies as Account does.
		/// </summary>
		string Login(Call call)
		{
			var member = FindMember(call.Form["Email"]);
			if (member == null || member["Password"].InnerText != call.Form["Password"])
				return Reply(Code.ErrorParameters, "Wrong e-mail or password.");

			sessions[call.SessionId] = member;
			return Account(call);
		}

		string Account(Call call)
		{
			XmlElement member;
			if (!sessions.TryGetValue(call.SessionId, out member))
				return Reply(Code.AccessDenied, "Require Login.");

			var data = (XmlElement)member.CloneNode(true);
			data.RemoveChild(data["Password"]);
			return Reply(Code.Success, "OK", data.InnerXml);
		}

		string Logout(Call call)
		{
			sessions.Remove(call.SessionId);
			return Reply(Code.Success, "Signed out.");
		}

		/// <summary>
		/// Form: Email, OldPassword, NewPassword. A changed password ends the session.
		/// </summary>
		string ChangePassword(Call call)
		{
			XmlElement member;
			if (!sessions.TryGetValue(call.SessionId, out member))
				return Reply(Code.AccessDenied, "Require Login.");
			if (!string.Equals(member["Email"].InnerText, call.Form["Email"], StringComparison.OrdinalIgnoreCase)
				|| member["Password"].InnerText != call.Form["OldPassword"])
				return Reply(Code.ErrorParameters, "The old password is wrong.");

			string password = call.Form["NewPassword"] ?? "";
			if (password.Length < 6 || password.Length > 20)
				return Reply(Code.ErrorParameters, "A password has 6 to 20 characters.");

			member["Password"].InnerText = password;
			members.Save(MembersFile);
			sessions.Remove(call.SessionId);
			return Reply(Code.Success, "Password has been changed.");
		}
	}
}
