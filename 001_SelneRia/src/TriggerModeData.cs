/*
 * Wraps a TriggerMode so it displays as text, for example as a list item. ToString maps Disabled,
 * AUX and Always to localized strings from SR, and any other value to an empty string.
 */
using SelneRia.UI;

namespace SelneRia
{
    public struct TriggerModeData
    {
        public TriggerMode Data;

        public TriggerModeData(TriggerMode data)
        {
            this.Data = data;
        }

        public override string ToString()
        {
            switch (this.Data)
            {
                case TriggerMode.Disabled:
                    return SR.TriggerMode_Disabled;
                case TriggerMode.AUX:
                    return SR.TriggerMode_AUX;
                case TriggerMode.Always:
                    return SR.TriggerMode_Always;
                default:
                    return "";
            }
        }
    }
}
