// Stand-in for DevExpress.XtraCharts.ChartControl, written from its callers in ZenvoDex: a control that draws the series made from its data source.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// Draws one series per distinct value of SeriesDataMember in DataSource (a list, DataTable or DataSet),
    /// with arguments and values taken from the SeriesTemplate's data members.
    /// </summary>
    public class ChartControl : Control, ISupportInitialize
    {
        object m_DataSource;

        public ChartControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = System.Drawing.Color.White;
        }

        public object DataSource
        {
            get { return m_DataSource; }
            set { m_DataSource = value; Invalidate(); }
        }

        public Diagram Diagram { get; set; } = new XYDiagram();
        public string SeriesDataMember { get; set; } = "";
        public SeriesBase SeriesTemplate { get; } = new SeriesBase();
        public Series[] SeriesSerializable { get; set; } = new Series[0];
        public string PaletteName { get; set; } = "";
        public int PaletteBaseColorNumber { get; set; }
        public string AppearanceNameSerializable { get; set; } = "";
        public FillStyle FillStyle { get; } = new FillStyle();
        public Legend Legend { get; } = new Legend();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>Raised for each point as it is drawn; the handler may change its label and colour.</summary>
        public event CustomDrawSeriesPointEventHandler CustomDrawSeriesPoint;

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var series = ChartPainter.BuildSeries(ChartPainter.GetList(DataSource, null), SeriesDataMember, SeriesTemplate, SeriesSerializable);
            ChartPainter.Draw(e.Graphics, ClientRectangle, Diagram, series, FillStyle.FillMode != FillMode.Empty, Legend.Visible,
                args => CustomDrawSeriesPoint?.Invoke(this, args));
        }
    }
}
