// Stand-in for DevExpress.XtraTab (XtraTabControl, XtraTabPage): a Windows Forms TabControl and its pages, written from their callers in ZenvoDex.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        DefaultBoolean m_showTabHeader = DefaultBoolean.Default;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        /// <summary>False hides the row of page headers; the pages are then changed from code.</summary>
        public DefaultBoolean ShowTabHeader
        {
            get { return m_showTabHeader; }
            set
            {
                m_showTabHeader = value;
                if (value == DefaultBoolean.False)
                {
                    Appearance = TabAppearance.FlatButtons;
                    ItemSize = new Size(0, 1);
                    SizeMode = TabSizeMode.Fixed;
                }
                else
                {
                    Appearance = TabAppearance.Normal;
                    SizeMode = TabSizeMode.Normal;
                }
            }
        }
    }

    public class XtraTabPage : TabPage
    {
    }
}
