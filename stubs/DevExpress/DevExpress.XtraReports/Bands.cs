// Stand-in for the bands and reports of DevExpress.XtraReports.UI and for DevExpress.XtraReports.Parameters, written from the reports in ZenvoDex.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Parameters
{
    /// <summary>A report parameter; FilterString refers to it as ?Name. Until Value is set it is ValueInfo converted to Type.</summary>
    public class Parameter
    {
        object m_Value;
        bool m_HasValue;

        public string Name { get; set; } = "";
        public Type Type { get; set; } = typeof(string);
        public string ValueInfo { get; set; } = "";
        public bool Visible { get; set; } = true;

        public object Value
        {
            get { return m_HasValue ? m_Value : Convert.ChangeType(ValueInfo, Type, System.Globalization.CultureInfo.InvariantCulture); }
            set { m_Value = value; m_HasValue = true; }
        }
    }

    public class ParameterCollection : Collection<Parameter>
    {
        public Parameter this[string name] => this.FirstOrDefault(p => p.Name == name);

        public void AddRange(Parameter[] parameters)
        {
            foreach (Parameter parameter in parameters)
                Add(parameter);
        }
    }
}

namespace DevExpress.XtraReports.UI
{
    using DevExpress.XtraReports.Parameters;

    /// <summary>A horizontal strip of controls printed as one piece.</summary>
    public class Band : XRControl
    {
        public float HeightF { get; set; }
        public bool KeepTogether { get; set; }
        public PageBreak PageBreak { get; set; }
    }

    public class DetailBand : Band { }
    public class PageHeaderBand : Band { }
    public class PageFooterBand : Band { }
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }
    public class GroupFooterBand : Band { }

    public class GroupHeaderBand : Band
    {
        /// <summary>Printed again at the top of each new page while its report goes on.</summary>
        public bool RepeatEveryPage { get; set; }
    }

    /// <summary>Bands printed once per row of DataSource/DataMember (rows kept by FilterString).</summary>
    public class XtraReportBase : Band
    {
        public XtraReportBase()
        {
            Bands = new XRCollection<Band>(this);
        }

        public XRCollection<Band> Bands { get; }
        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        public string FilterString { get; set; } = "";

        internal object CurrentRow { get; set; }

        /// <summary>The data row being printed (a DataRowView for DataSet sources), or null outside printing.</summary>
        public object GetCurrentRow()
        {
            return CurrentRow;
        }
    }

    /// <summary>A nested report over a child list of its parent's row (a DataSet relation); Level orders siblings.</summary>
    public class DetailReportBand : XtraReportBase
    {
        public int Level { get; set; }
    }

    public class XtraReportPrintOptions
    {
        public bool PrintOnEmptyDataSource { get; set; } = true;
    }

    /// <summary>
    /// A report: CreateDocument lays out its bands over its data into Pages (see ReportEngine), ShowPreview shows them
    /// in a preview window (drawn by the report itself: Mono's print preview needs an installed printer), Print prints them and ShowDesigner shows the bands and controls with their properties.
    /// </summary>
    public class XtraReport : XtraReportBase
    {
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public bool ShowPreviewMarginLines { get; set; } = true;
        public string Version { get; set; } = "";
        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public XtraReportPrintOptions ReportPrintOptions { get; } = new XtraReportPrintOptions();
        public PrintingSystem PrintingSystem { get; } = new PrintingSystem();
        public System.Collections.Generic.List<Page> Pages => PrintingSystem.Pages;

        public void CreateDocument()
        {
            PrintingSystem.Document = new ReportEngine(this).CreateDocument();
        }

        /// <summary>Shows the laid-out pages in a preview window whose Print button prints them.</summary>
        public void ShowPreview()
        {
            CreateDocument();
            PrintPreview.CreateForm("Preview: " + GetType().Name, Pages.Select(page => page.Render(96F)), PrintPages).Show();
        }

        public void Print()
        {
            CreateDocument();
            PrintPages();
        }

        public void ShowDesigner()
        {
            ReportEngine.CreateDesignerForm(this).Show();
        }

        void PrintPages()
        {
            PrintPreview.Print(Name, Pages.Count, index => Pages[index].Render(200F));
        }
    }
}
