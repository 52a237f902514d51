using System;

namespace SelneRia
{
    /// <summary>
    /// 目录中的一项，详细信息在 SoundListDocument.DicItems 中。
    /// </summary>
    public class SoundItem
    {
        public Guid Id { get; set; }
    }
}
