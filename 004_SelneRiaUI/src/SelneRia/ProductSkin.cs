/*
 * Loads a product skin, meaning a picture plus clickable key regions, from either a loose XML file
 * or a zip. Both paths parse the same document through Load and differ only in the delegate that
 * turns a picture name into a Bitmap. Missing or malformed numbers become 0, and an empty or
 * absent picture attribute leaves that picture null. The skin owns every Bitmap it loads, and
 * Dispose releases the background and each button's pictures.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Xml;
using Brivono;

namespace SelneRia
{
    /// <summary>
    /// 产品皮肤：产品图片和其上的按键区。An XML skin file names its pictures beside it; a zip
    /// holds skin.xml and the pictures:
    ///   &lt;skin background="FILE" offset="X,Y" display="X,Y,W,H"&gt;
    ///     &lt;button name="KEY" bounds="X,Y,W,H" image="FILE" checked="FILE" /&gt; ...&lt;/skin&gt;
    /// The skin owns its pictures (Dispose).
    /// </summary>
    public class ProductSkin : IDisposable
    {
        private readonly List<ProductSkinButton> buttons = new List<ProductSkinButton>();

        public ProductSkin(string background, Bitmap backgroundImage, Point2 backgroundOffset, Rectangle display)
        {
            this.Background = background;
            this.BackgroundImage = backgroundImage;
            this.BackgroundOffset = backgroundOffset;
            this.Display = display;
        }

        /// <summary>
        /// The name of the background picture.
        /// </summary>
        public string Background { get; private set; }
        public Bitmap BackgroundImage { get; private set; }
        public Point2 BackgroundOffset { get; private set; }
        public Rectangle Display { get; private set; }

        public IList<ProductSkinButton> Buttons
        {
            get { return buttons; }
        }

        public static ProductSkin FromXml(string fileName)
        {
            // The folder comes from the full path so that picture names resolve next to the XML
            // file even when fileName is relative.
            string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
            var xmldoc = new XmlDocument();
            xmldoc.Load(fileName);
            // The file is read into memory before the Bitmap is built, so the picture file isn't
            // held open for the bitmap's lifetime.
            return Load(xmldoc, name => new Bitmap(new MemoryStream(File.ReadAllBytes(Path.Combine(folder, name)))));
        }

        public static ProductSkin FromZip(string fileName)
        {
            // The archive closes when Load returns, so every picture must be read out before then.
            using (ZipArchive zip = ZipFile.OpenRead(fileName))
            {
                var xmldoc = new XmlDocument();
                // GetEntry returns null for a missing entry, so a zip without skin.xml, or one
                // naming a picture it lacks, fails with an exception.
                using (Stream stream = zip.GetEntry("skin.xml").Open())
                    xmldoc.Load(stream);
                return Load(xmldoc, name =>
                {
                    var data = new MemoryStream();
                    using (Stream stream = zip.GetEntry(name).Open())
                        stream.CopyTo(data);
                    // Each picture gets its own MemoryStream rewound to the start, because the
                    // Bitmap keeps reading from it after the entry stream is closed.
                    data.Position = 0;
                    return new Bitmap(data);
                });
            }
        }

        private static ProductSkin Load(XmlDocument xmldoc, Func<string, Bitmap> loadImage)
        {
            XmlElement root = xmldoc.DocumentElement;
            // GetAttribute returns an empty string for an absent attribute, so an absent
            // background gives a null image.
            string background = root.GetAttribute("background");
            int[] offset = Numbers(root.GetAttribute("offset"), 2);
            var skin = new ProductSkin(background, background.Length == 0 ? null : loadImage(background),
                new Point2(offset[0], offset[1]), ToRectangle(Numbers(root.GetAttribute("display"), 4)));
            // GetElementsByTagName finds button elements at any depth, not only direct children of
            // the root.
            foreach (XmlElement elem in root.GetElementsByTagName("button"))
            {
                string image = elem.GetAttribute("image");
                string imageChecked = elem.GetAttribute("checked");
                skin.buttons.Add(new ProductSkinButton(elem.GetAttribute("name"), ToRectangle(Numbers(elem.GetAttribute("bounds"), 4)),
                    image.Length == 0 ? null : loadImage(image), imageChecked.Length == 0 ? null : loadImage(imageChecked)));
            }
            return skin;
        }

        /// <summary>
        /// Returns exactly count numbers. Missing parts stay 0, extra parts are ignored, and a part
        /// that doesn't parse gives 0. For example, "10, 20,x" with count 4 gives 10, 20, 0, 0.
        /// </summary>
        private static int[] Numbers(string text, int count)
        {
            var numbers = new int[count];
            string[] parts = text.Split(',');
            for (int i = 0; i < count && i < parts.Length; i++)
                int.TryParse(parts[i].Trim(), out numbers[i]);
            return numbers;
        }

        private static Rectangle ToRectangle(int[] n)
        {
            // Needs at least four entries, which Numbers(..., 4) guarantees.
            return new Rectangle(n[0], n[1], n[2], n[3]);
        }

        /// <summary>
        /// Disposes the background and every button; any Bitmap handed out through these properties
        /// is unusable afterwards.
        /// </summary>
        public void Dispose()
        {
            if (BackgroundImage != null)
                BackgroundImage.Dispose();
            foreach (var button in buttons)
                button.Dispose();
        }
    }

    /// <summary>
    /// 皮肤按键：名称（页面键）、区域及其常态和选中图片。
    /// </summary>
    public class ProductSkinButton : IDisposable
    {
        public ProductSkinButton(string name, Rectangle bounds, Bitmap image, Bitmap imageChecked)
        {
            this.Name = name;
            this.Bounds = bounds;
            this.Image = image;
            this.ImageChecked = imageChecked;
        }

        public string Name { get; private set; }
        public Rectangle Bounds { get; private set; }
        public Bitmap Image { get; private set; }
        public Bitmap ImageChecked { get; private set; }

        public void Dispose()
        {
            // Either picture may be null when its attribute was empty, hence the checks.
            if (Image != null)
                Image.Dispose();
            if (ImageChecked != null)
                ImageChecked.Dispose();
        }
    }
}
