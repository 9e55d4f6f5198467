// Stand-in for the maker's CloudPhotoClient.PicView, a cloud photo control that cannot be had:
// a dropped picture is stored in a local folder that stands for the cloud (appSetting
// PicViewStore, by default CloudPhotoClient under the user's application data).
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CloudPhotoClient
{
    public class PicView : UserControl
    {
        readonly PictureBox picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };

        /// <summary>The cloud folder, such as "hicds/logo/".</summary>
        public string yunPath { get; set; }
        /// <summary>The name to store under, without extension.</summary>
        public string fileName { get; set; }
        public event EventHandler UploadEvent;

        public PicView()
        {
            Controls.Add(picture);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            var files = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (files == null || files.Length == 0)
                return;
            var store = ConfigurationManager.AppSettings["PicViewStore"] ?? Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CloudPhotoClient");
            var target = Path.Combine(store, yunPath + fileName + Path.GetExtension(files[0]));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(files[0], target, true);
            using (var image = Image.FromFile(target))
                picture.Image = new Bitmap(image);
            UploadEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
