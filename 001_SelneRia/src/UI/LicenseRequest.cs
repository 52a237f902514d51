using System;
using System.Collections.Generic;
using Brivono.Utils;
using SelneRia.Communication;

namespace SelneRia.UI
{
    /// <summary>
    /// Asks the website for a sound's licence for one device.
    /// </summary>
    public class LicenseRequest
    {
        /// <summary>
        /// The licence's bytes, or null when the reply holds none. Throws RequestException with
        /// the server's code and message when it refuses.
        /// </summary>
        public byte[] Request(Guid soundId, Guid isn, uint regionId)
        {
            var post = new Dictionary<string, string>();
            post.Add("SoundId", soundId.ToString("N"));
            post.Add("DeviceGuid", isn.ToString("N"));
            post.Add("RegionId", regionId.ToString());
            CustomResponse response = HttpSession.Post(WebsiteUrls.Default.ApiUrl_LicenseGet, post);
            if (response.Code != ResponseCode.Success)
                throw new RequestException(response.Code, response.Message, response.RedirectUri);
            if (response.DataElement == null)
                throw new RequestException(ResponseCode.BadResponseData, "Bad response.");

            string license = response.DataElement.GetValueByInnerText("License");
            return String.IsNullOrEmpty(license) ? null : Convert.FromBase64String(license);
        }
    }
}
