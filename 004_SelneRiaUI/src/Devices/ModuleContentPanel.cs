/*
 * Base user control for module content that has an owning panel and a device. Navigate and
 * LostVisible are empty hooks for subclasses.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;
using SelneRia;

namespace SelneRia.UI.Devices
{
    public class ModuleContentPanel : XtraUserControl
    {
        internal ISoundDevicePanel Owner { get; set; }

        public virtual ISoundDevice Device { get; set; }

        public virtual void Navigate()
        {
        }

        public virtual void LostVisible()
        {
        }
    }
}
