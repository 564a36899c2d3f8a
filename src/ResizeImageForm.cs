using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>The crop dialog of SINHotelManagement's photo upload: shows the chosen picture
    /// (filename); Kaydet cuts its middle to the proportions of the size asked (with × height),
    /// scales it to that size and writes it as JPEG to NewFileName; closed otherwise, no file is written.</summary>
    public class ResizeImageForm : XtraForm
    {
        readonly PictureEdit pictureEdit1 = new PictureEdit { Name = "pictureEdit1", Dock = DockStyle.Fill };
        protected internal readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet", Location = new Point(10, 8), Width = 80 };
        readonly SimpleButton cancelButton = new SimpleButton { Name = "cancelButton", Text = "Vazgeç", Location = new Point(100, 8), Width = 80 };

        public string filename { get; set; }
        public string NewFileName { get; set; }
        public decimal with { get; set; }
        public decimal height { get; set; }

        public ResizeImageForm()
        {
            Name = "ResizeImageForm";
            Text = "Resim Boyutlandır";
            Size = new Size(640, 480);
            StartPosition = FormStartPosition.CenterParent;
            var bottom = new PanelControl { Dock = DockStyle.Bottom, Height = 40 };
            bottom.Controls.Add(saveButton);
            bottom.Controls.Add(cancelButton);
            Controls.Add(pictureEdit1);
            Controls.Add(bottom);
            saveButton.Click += (s, e) => Save();
            cancelButton.Click += (s, e) => Close();
            Load += (s, e) =>
            {
                Text = Text + " " + Convert.ToInt32(with) + " x " + Convert.ToInt32(height);
                using (var source = Image.FromFile(filename))
                    pictureEdit1.Image = new Bitmap(source);
                this.localize(false, Name);
            };
        }

        void Save()
        {
            int width = Math.Max(1, Convert.ToInt32(with)), high = Math.Max(1, Convert.ToInt32(height));
            using (var source = Image.FromFile(filename))
            using (var target = new Bitmap(width, high))
            {
                // The largest middle part of the picture with the proportions asked.
                float scale = Math.Min((float)source.Width / width, (float)source.Height / high);
                var part = new RectangleF((source.Width - width * scale) / 2, (source.Height - high * scale) / 2, width * scale, high * scale);
                using (var graphics = Graphics.FromImage(target))
                {
                    graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    graphics.DrawImage(source, new RectangleF(0, 0, width, high), part, GraphicsUnit.Pixel);
                }
                target.Save(NewFileName, ImageFormat.Jpeg);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
