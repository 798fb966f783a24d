/*
 * Shows and edits a calibration length and unit taken from a drawing board. The constructor sets
 * the localized label texts. Show then fills the unit list and loads the board's current length
 * and unit into the two editors.
 */
using DevExpress.XtraEditors.Controls;
using Calsaria.Quantify.WinUI.Properties;
using System.ComponentModel;
using Calsaria.Quantify.Framework;
using Calsaria.QuantifyImage;

namespace Calsaria.Quantify.WinUI.Presentations.Wizard
{
    public class CalibrateModule : DevExpress.XtraEditors.XtraUserControl
    {
        private IContainer components = null;
        private DevExpress.XtraEditors.LabelControl CalibrationLenghtLabel;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        public DevExpress.XtraEditors.SpinEdit LengthSpinEdit;
        public DevExpress.XtraEditors.ImageComboBoxEdit UnitComboBox;

        /// <summary>
        /// Holds the board passed to Show. It stays null until Show is called.
        /// </summary>
        protected IDrawingBoard DrawingBoard { get; set; }

        public CalibrateModule()
        {
            this.InitializeComponent();
            // The localized strings replace the placeholder texts that InitializeComponent
            // assigns, so they must be set after it runs.
            this.CalibrationLenghtLabel.Text = LanguageStrings.CalibrationLenght;
            this.labelControl2.Text = LanguageStrings.Unit;

        }

        public void Show(IDrawingBoard drawingBoard)
        {
            this.DrawingBoard = drawingBoard;

            var units = QuantifyWindowHelper.GetUnitNames();
            for (int i = 0; i < units.Length; i++)
            {
                // Item values are 1-based. For example, units[0] gets value and image index 1, so
                // a CalibrationUnit whose integer value is 1 selects the first name.
                this.UnitComboBox.Properties.Items.Add(new ImageComboBoxItem(units[i], i + 1, i + 1));
            }

            // EditValue selects the item whose value equals the unit's integer value.
            this.UnitComboBox.EditValue = (int)this.DrawingBoard.CalibrationUnit;
            this.LengthSpinEdit.EditValue = this.DrawingBoard.CalibrationLenght;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LengthSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.CalibrationLenghtLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.UnitComboBox = new DevExpress.XtraEditors.ImageComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.LengthSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // LengthSpinEdit
            // 
            this.LengthSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LengthSpinEdit.Location = new System.Drawing.Point(160, 23);
            this.LengthSpinEdit.Name = "LengthSpinEdit";
            this.LengthSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LengthSpinEdit.Size = new System.Drawing.Size(199, 20);
            this.LengthSpinEdit.TabIndex = 1;
            // 
            // CalibrationLenghtLabel
            // 
            this.CalibrationLenghtLabel.Location = new System.Drawing.Point(36, 26);
            this.CalibrationLenghtLabel.Name = "CalibrationLenghtLabel";
            this.CalibrationLenghtLabel.Size = new System.Drawing.Size(84, 13);
            this.CalibrationLenghtLabel.TabIndex = 2;
            this.CalibrationLenghtLabel.Text = "CalibrationLenght";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(101, 75);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(19, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Unit";
            // 
            // UnitComboBox
            // 
            this.UnitComboBox.Location = new System.Drawing.Point(160, 72);
            this.UnitComboBox.Name = "UnitComboBox";
            this.UnitComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.UnitComboBox.Size = new System.Drawing.Size(199, 20);
            this.UnitComboBox.TabIndex = 5;
            // 
            // CalibrateModule
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UnitComboBox);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.CalibrationLenghtLabel);
            this.Controls.Add(this.LengthSpinEdit);
            this.Name = "CalibrateModule";
            this.Size = new System.Drawing.Size(415, 143);
            ((System.ComponentModel.ISupportInitialize)(this.LengthSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
