/*
 * Node of the catalog's category tree: nested subcategories plus items holding just a Guid; both
 * lists start empty, never null, so readers add directly.
 */
using System.Collections.Generic;

namespace SelneRia
{
    /// <summary>
    /// 声音目录的分类，可以有子分类。
    /// </summary>
    public class SoundCategory
    {
        public SoundCategory()
        {
            this.Categories = new List<SoundCategory>();
            this.Items = new List<SoundItem>();
        }

        public string Id { get; set; }
        public string FriendlyName { get; set; }
        public List<SoundCategory> Categories { get; private set; }
        public List<SoundItem> Items { get; private set; }
    }
}
