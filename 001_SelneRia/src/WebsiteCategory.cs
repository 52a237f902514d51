/*
 * Represents a website page category as a tree built from nested category elements. Each node has
 * its parent, a name, a display name, a resolved URL, an icon and a visibility flag. Children are
 * kept in a case-insensitive map by name.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SelneRia
{
    public class WebsiteCategory
    {
        public WebsiteCategory(WebsiteCategory parent, string name, string displayName, Uri url, string icon, bool visible)
        {
            this.Parent = parent;
            this.Name = name;
            this.DisplayName = displayName;
            this.Url = url;
            this.Icon = icon;
            this.Visible = visible;
        }

        public WebsiteCategory Parent { get; private set; }
        public String Name { get; private set; }
        public String DisplayName { get; private set; }
        public Uri Url { get; private set; }
        public bool Visible { get; private set; }
        public String Icon { get; private set; }

        #region page categories

        private readonly Dictionary<string, WebsiteCategory> dicCategories = new Dictionary<string, WebsiteCategory>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, WebsiteCategory> Categories
        {
            get { return dicCategories; }
        }

        #endregion

        #region xml

        public static WebsiteCategory FromXml(WebsiteCategory parent, XmlElement elemCategory, Uri baseUrl, XmlNamespaceManager nsmgr)
        {
            bool visible;
            // A missing visible attribute, or one that is not "true" or "false" in any case,
            // counts as visible.
            if (!Boolean.TryParse(elemCategory.GetAttribute("visible"), out visible)) visible = true;

            // The url attribute is resolved against baseUrl when one is given. With no base it
            // must be an absolute URL, or the Uri constructor throws.
            var category = new WebsiteCategory(parent, elemCategory.GetAttribute("name"),
                elemCategory.GetAttribute("displayName"), baseUrl == null ? new Uri(elemCategory.GetAttribute("url")) : new Uri(baseUrl,elemCategory.GetAttribute("url")), elemCategory.GetAttribute("icon"), visible);

            // Recurses depth-first with the new node as parent. Two children with the same name,
            // compared in any letter case, make Add throw.
            foreach (XmlElement elemChild in elemCategory.SelectNodes("m:category",nsmgr))
            {
                WebsiteCategory subCategory = FromXml(category, elemChild, baseUrl, nsmgr);
                category.Categories.Add(subCategory.Name, subCategory);
            }

            return category;
        }

        #endregion
    }
}
