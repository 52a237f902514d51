/*
 * Carries the resource package that a WriteAudioRequired event asks to have written to the device.
 */
using System;

namespace SelneRia.UI.Panels.Downloads
{
    /// <summary>
    /// 请求将资源包写入设备。
    /// </summary>
    public class WriteAudioRequiredEventArgs : EventArgs
    {
        public WriteAudioRequiredEventArgs(ResourcePackage data)
        {
            this.Data = data;
        }

        public ResourcePackage Data { get; private set; }
    }
}
