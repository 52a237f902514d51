using System;
using System.Drawing;
using System.IO;
using System.Media;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SelneRia.UI.Panels.AudioPlayer
{
    /// <summary>
    /// 试听播放面板：圆形播放按钮（图标、波形和进度环）和标题。播放 WAV 试听（本地文件或网址），
    /// 声音由 SoundPlayer 输出，波形和进度按播放时间从采样中取得。
    /// </summary>
    public class AudioPlayerPane : XtraUserControl
    {
        private readonly AudioPlayButton button;
        private readonly LabelControl labelTitle;
        private readonly LabelControl labelArtist;
        private readonly Timer timer = new Timer() { Interval = 50 };
        private SoundPlayer player;
        private short[] samples;
        private int sampleRate;
        private DateTime started;

        public AudioPlayerPane()
        {
            this.button = new AudioPlayButton() { Location = new Point(8, 8), Size = new Size(96, 96), Cursor = Cursors.Hand };
            this.labelTitle = new LabelControl() { Location = new Point(112, 32), AutoSizeMode = LabelAutoSizeMode.None, Size = new Size(240, 24) };
            this.labelTitle.Appearance.Font = new Font(this.Font.FontFamily, 12f, FontStyle.Bold);
            this.labelArtist = new LabelControl() { Location = new Point(112, 60), AutoSizeMode = LabelAutoSizeMode.None, Size = new Size(240, 40) };
            this.Controls.AddRange(new Control[] { this.button, this.labelTitle, this.labelArtist });
            this.Size = new Size(360, 112);

            this.button.Click += (s, e) => { if (this.player == null) Play(); else Stop(); };
            this.timer.Tick += timer_Tick;
        }

        /// <summary>
        /// 试听的文件或网址。
        /// </summary>
        public string FileName { get; set; }

        public Bitmap Logo
        {
            get { return this.button.Logo; }
        }

        public new void Load(string url, string title, string artist, Bitmap logo)
        {
            this.Close();
            this.FileName = url;
            this.labelTitle.Text = title;
            this.labelArtist.Text = artist;
            this.button.Logo = logo;
            this.button.Enabled = !string.IsNullOrEmpty(url);
        }

        public void Play()
        {
            if (string.IsNullOrEmpty(this.FileName)) return;
            try
            {
                byte[] data = File.Exists(this.FileName) ? File.ReadAllBytes(this.FileName) : new WebDownload().DownloadData(this.FileName);
                this.samples = ReadWave(data, out this.sampleRate);
                this.player = new SoundPlayer(new MemoryStream(data));
                this.player.Play();
            }
            catch (Exception ex)
            {
                this.Stop();
                this.labelArtist.Text = ex.Message;
                return;
            }
            this.started = DateTime.Now;
            this.button.IsPlaying = true;
            this.timer.Start();
        }

        public void Stop()
        {
            this.timer.Stop();
            if (this.player != null)
            {
                this.player.Stop();
                this.player.Dispose();
                this.player = null;
            }
            this.button.IsPlaying = false;
            this.button.Speed = 0;
        }

        /// <summary>
        /// 停止播放并清空面板（图标由调用方释放）。
        /// </summary>
        public void Close()
        {
            this.Stop();
            this.FileName = null;
            this.button.Logo = null;
            this.labelTitle.Text = "";
            this.labelArtist.Text = "";
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            int pos = (int)((DateTime.Now - this.started).TotalSeconds * this.sampleRate);
            if (pos >= this.samples.Length)
            {
                this.Stop();
                return;
            }
            int peak = 0;
            for (int i = Math.Max(0, pos - this.sampleRate * this.timer.Interval / 1000); i < pos; i++)
                peak = Math.Max(peak, Math.Abs((int)this.samples[i]));
            this.button.AddMax(peak / 32768f);
            this.button.Speed = pos / (float)this.samples.Length;
        }

        /// <summary>
        /// 16 位 PCM 的 WAV：在 12 字节的 RIFF 头之后，"fmt " 块给出声道数和采样率，"data" 块是采样（取第一个声道）。
        /// </summary>
        private static short[] ReadWave(byte[] data, out int sampleRate)
        {
            int channels = 1;
            sampleRate = 0;
            for (int pos = 12; pos + 8 <= data.Length; )
            {
                string id = Encoding.ASCII.GetString(data, pos, 4);
                int length = BitConverter.ToInt32(data, pos + 4);
                if (id == "fmt ")
                {
                    channels = BitConverter.ToInt16(data, pos + 10);
                    sampleRate = BitConverter.ToInt32(data, pos + 12);
                }
                else if (id == "data" && sampleRate > 0)
                {
                    var samples = new short[Math.Min(length, data.Length - pos - 8) / 2 / channels];
                    for (int i = 0; i < samples.Length; i++)
                        samples[i] = BitConverter.ToInt16(data, pos + 8 + i * 2 * channels);
                    return samples;
                }
                pos += 8 + length + (length & 1);
            }
            throw new InvalidDataException("The preview is not a WAV file.");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Stop();
                this.timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
