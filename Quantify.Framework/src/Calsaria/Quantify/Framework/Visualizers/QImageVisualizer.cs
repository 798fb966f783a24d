/*
 * Shows a QImage in a modal window during debugging. The visualizer decodes the image's bytes into
 * a picture box and sizes the window to fit the picture.
 */
using Microsoft.VisualStudio.DebuggerVisualizers;
using System.Windows.Forms;
using Quantify.Framework.Domain;
using System.Drawing;
using System.IO;


namespace Calsaria.Quantify.Framework.Visualizers
{
    public class QImageVisualizer : DialogDebuggerVisualizer
    {
        protected override void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider)
        {
            // The as cast gives null when the inspected object is not a QImage.
            QImage image = objectProvider.GetObject() as QImage;

            Form form = new Form();
            PictureBox box = new PictureBox();
            // The box starts at the form's size, and the anchors on all four sides make it follow
            // the form when ClientSize is set to the image size.
            box.Size = form.Size;
            box.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            form.Controls.Add(box);

            // The stream stays open until the dialog closes, because an Image made by FromStream
            // needs its stream while it is in use.
            using (MemoryStream memoryStream = new MemoryStream(image.GetImageBytes()))
            {
                using (Image img = Image.FromStream(memoryStream))
                {
                    box.Image = img;
                    form.ClientSize = img.Size;
                    form.ShowDialog();
                    form.Dispose();
                }
            }
        }
    }
}
