/*
 * Extends the DevExpress XtraUserControl with one settable IDrawingBoard property and no other
 * behavior.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Calsaria.Quantify.Framework;

namespace Calsaria.Quantify.WinUI.Presentations.PresentationHelpers
{
    public class DrawingBoardControl :XtraUserControl
    {
        public IDrawingBoard DrawingBoard { get; set; }
        
    }
}
