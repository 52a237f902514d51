using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SelneRia.UI.Panels.AudioPlayer
{
    /// <summary>
    /// 试听窗口：一个播放面板，打开时（autoPlay）即开始播放，关闭时停止。
    /// </summary>
    public class AudioPlayerForm : XtraForm
    {
        private readonly AudioPlayerPane pane = new AudioPlayerPane() { Dock = DockStyle.Fill };
        private readonly bool autoPlay;

        public AudioPlayerForm(string url, bool autoPlay = true, Bitmap logo = null)
        {
            this.autoPlay = autoPlay;
            this.Text = "Preview";
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ClientSize = this.pane.Size;
            this.Controls.Add(this.pane);
            this.pane.Load(url, System.IO.Path.GetFileName(url), "", logo);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (this.autoPlay) this.pane.Play();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            this.pane.Stop();
            base.OnFormClosing(e);
        }
    }
}
