/*
 * Builds an account snapshot from the data element of a website reply: FromXml reads each field as
 * the inner text of a child element, converting numbers with the invariant culture, and collects
 * owned package ids from the children of Resources. Setters are private, so an instance holds what
 * one reply said and changes only by reading a new reply.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Brivono.Utils;

namespace SelneRia.UI
{
    /// <summary>
    /// A member's account as the website's account interface gives it.
    /// </summary>
    public class MemberInfo
    {
        public long UserId { get; private set; }
        public string UserName { get; private set; }
        public string DisplayName { get; private set; }
        public string Email { get; private set; }
        public string GroupName { get; private set; }
        public bool IsVIP { get; private set; }
        public decimal AmountRMB { get; private set; }
        public decimal AmountUSD { get; private set; }
        public decimal AmountEUR { get; private set; }
        public int Points { get; private set; }
        /// <summary>
        /// The ids of the sound packages that the member owns.
        /// </summary>
        public List<Guid> Resources { get; private set; }

        /// <summary>
        /// Reads the reply's data element; a missing field reads as empty or 0.
        /// </summary>
        public static MemberInfo FromXml(XmlElement data)
        {
            // Shared by the three amounts so each uses the invariant culture: "12.50" reads as
            // 12.50 whatever the machine's locale, while text that is not a number throws
            // FormatException.
            Func<string, decimal> amount = name => Decimal.Parse(data.GetValueByInnerText(name, null, "0"), CultureInfo.InvariantCulture);

            var info = new MemberInfo
            {
                UserId = Int64.Parse(data.GetValueByInnerText("UserId", null, "0"), CultureInfo.InvariantCulture),
                UserName = data.GetValueByInnerText("UserName", null, ""),
                DisplayName = data.GetValueByInnerText("DisplayName", null, ""),
                Email = data.GetValueByInnerText("Email", null, ""),
                GroupName = data.GetValueByInnerText("GroupName", null, ""),
                IsVIP = String.Equals(data.GetValueByInnerText("IsVIP"), "true", StringComparison.OrdinalIgnoreCase),
                AmountRMB = amount("AmountRMB"),
                AmountUSD = amount("AmountUSD"),
                AmountEUR = amount("AmountEUR"),
                Points = data.GetValueByInnerTextInt32("Points"),
                Resources = new List<Guid>(),
            };
            // XPath relative to data: each child element of a Resources child, whatever its name;
            // with no Resources element the list stays empty, and an entry that is not a Guid
            // throws FormatException.
            foreach (XmlElement id in data.SelectNodes("Resources/*"))
            {
                info.Resources.Add(new Guid(id.InnerText));
            }
            return info;
        }
    }
}
