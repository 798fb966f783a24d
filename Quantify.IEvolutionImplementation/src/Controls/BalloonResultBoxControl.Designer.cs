namespace Quantify.IEvolutionImplementation.Controls
{
    partial class BalloonResultBoxControl
    {
        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.ImageList imageListResultBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BalloonResultBoxControl));
            this.imageListResultBox = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageListResultBox
            // 
            this.imageListResultBox.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListResultBox.ImageStream")));
            this.imageListResultBox.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListResultBox.Images.SetKeyName(0, "Color.ico");
            this.imageListResultBox.Images.SetKeyName(1, "font.ico");
            this.ResumeLayout(false);
        }
    }
}
