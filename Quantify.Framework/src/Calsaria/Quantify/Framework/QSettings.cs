/*
 * Persistent application-wide settings record. Each field carries a default through its
 * initializer, so an object built with a session starts with those values; each public property
 * reads its field directly and writes by passing the field's name as text to SetMemberValue.
 * Protected string fields hold file-dialog filter strings, a supported-extension list, report path
 * fragments and a format marker. Many settings mirror fields of QUser, sometimes with another type
 * or default, so values moved between the two may need conversion.
 */
using Calsaria.Quantify.Common;
using Quantify.Framework;
using DevExpress.Xpo;

namespace Calsaria.Quantify.Framework
{
	public class QSettings : QXpoPersistent
	{
		#region Constructor's 
		public QSettings(Session session)
			: base(session)
		{
		}
		#endregion
        /// <summary>
        /// No initializer, so this starts as null, unlike most neighbouring fields.
        /// </summary>
        private string m_SelectedDrawingMethod;
        private bool m_CloseLineAutomaticly = true;
        private string m_DrawingLineThickness = "Thin";
        /// <summary>
        /// Stored as System.Drawing.Color here, while QUser keeps the line colour as an int, so
        /// moving the value between them needs a conversion such as ToArgb and Color.FromArgb.
        /// </summary>
        private System.Drawing.Color m_DrawingLineColour = System.Drawing.Color.DodgerBlue;
        private decimal m_UnitValue = 1;
        /// <summary>
        /// Integer unit code, default 3; nothing in this class maps the code to a unit.
        /// </summary>
        private int m_Unit = 3;
		private int m_MaxPoints = 15;
		private int m_Tolerance = 15;
		private bool m_ShowResultBoxes = true;
        private string m_BarsLayout;
        private string m_LastDrawingBoardMode = "Select";
        private bool m_FixedCalibration = false;
        private double m_CalibrationLenght = 5;
        private int m_CalibrationUnit = 1;
        /// <summary>
        /// The X and Y factor pairs default to 0 and 1 and are ints here, whereas QUser holds the
        /// same four values as doubles.
        /// </summary>
        private int m_FirstXFactor = 0;
        private int m_SecondXFactor =1 ;
        private int m_FirstYFactor = 0;
        private int m_SecondYFactor = 1;
        private string m_Setting = "0";
        /// <summary>
        /// Stored as int; the enum is cast on the way in, so readers must cast back to
        /// ProjectExplorerLevel.
        /// </summary>
        private int m_CalibrationLevel = (int)ProjectExplorerLevel.Workspace;
        private bool m_ShowFileAssociationDialog = true;
        private int m_MaxSize = 5;
		private string m_FormatString = "2";
        private bool m_AutoCalibration = true;
        private decimal m_AutoCalibrationValue = 1;
        private bool m_ManualCalibration = true;
		private bool m_ShowNewVersionForm = true;
        private int m_PingTimeoutValue = 10000;
		/// <summary>
		/// "(Default)" is a literal marker text, not a culture name; QUser leaves its Language null
		/// instead.
		/// </summary>
		private string m_Language = "(Default)";
        /// <summary>
        /// Uses the description|patterns pairs of a file dialog Filter, the first pair grouping all
        /// patterns; these protected fields have no property and are reachable only from this class
        /// and subclasses.
        /// </summary>
        protected string m_LoadFilter = "Common files| *.tif;*.tiff;*.fax;*.g3n;*.g3f;*.xif;*.gif;*.jpg;*.jpeg;*.jpe;*.jif;*.bmp;*.dib;rle;*.png;*.dcm;*.dic;*.dicom;*.wmf;*.emf;*.tga;*.targa;*.vda;*.icb;*.vst;*.pix;*.jp2;*.j2k;*.jpc;*.j2c;*.dcx;*.crw;*.cr2;*.nef;*.raw;*.pef;*.x3f;*.bay;*.orf;*.srf;*.mrw;*.dcr;*.sr2;*.psd;*.iev;*.lyr;*.pdf|TIFF Bitmap(*.tif;*.tiff;*.fax;*.g3n;*.g3f;*.xif)|*.tif;*.tiff;*.fax;*.g3n;*.g3f;*.xif|CompuServe Bitmap(*.gif) |*.gif|JPEG Bitmap(*.jpg; *.jpeg; *.jpe; *.jif) |*.jpg; *.jpeg; *.jpe; *.jif|Windows Bitmap(*.bmp; *.dib; *rle) |*.bmp; *.dib; *rle|Portable Network Graphics(*.png) |*.png|DICOM Bitmap(*.dcm; *.dic; *.dicom) |*.dcm; *.dic; *.dicom|Windows Metafile(*.wmf) |*.wmf|Enhanced Windows Metafile(*.emf) |*.emf|Targa Bitmap(*.tga; *.targa; *.vda; *.icb; *.vst; *.pix) |*.tga; *.targa; *.vda; *.icb; *.vst; *.pix|JPEG2000(*.jp2) |*.jp2|JPEG2000 Code Stream(*.j2k; *.jpc; *.j2c) |*.j2k; *.jpc; *.j2c|Multipage PCX(*.dcx) |*.dcx|Camera RAW(*.crw; *.cr2; *.nef; *.raw; *.pef; *.x3f; *.bay; *.orf; *.srf; *.mrw; *.dcr; *.sr2) |*.crw; *.cr2; *.nef; *.raw; *.pef; *.x3f; *.bay; *.orf; *.srf; *.mrw; *.dcr; *.sr2|Photoshop PSD(*.psd) |*.psd|Vectorial objects(*.iev) |*.iev|Layers(*.lyr) |*.lyr|PDF|*.pdf";
        protected string m_QIMeasurementsFormat = "1.0";
        /// <summary>
        /// The report paths start with a backslash and carry no root, so they are fragments to be
        /// joined to a base folder.
        /// </summary>
        protected string m_WorspaceReportPath = "\\Presentations\\Reports\\WorkspaceReport.repx";
        protected string m_ProjectReportPath = "\\Presentations\\Reports\\WorkspaceReport.repx";
        protected string m_SequenceReportPath = "\\Presentations\\Reports\\WorkspaceReport.repx";
        protected string m_SaveFilter = "TIFF Bitmap(*.tif;*.tiff;*.fax;*.g3n;*.g3f;*.xif)|*.tif;*.tiff;*.fax;*.g3n;*.g3f;*.xif|JPEG Bitmap(*.jpg; *.jpeg; *.jpe; *.jif) |*.jpg; *.jpeg; *.jpe; *.jif";
        /// <summary>
        /// Semicolon-separated extensions with leading dots rather than the filters' "*." patterns,
        /// a form that suits comparison with Path.GetExtension results.
        /// </summary>
        protected string m_SupportedFormats = ".tif;.tiff;.fax;.g3n;.g3f;.xif;.gif;.jpg;.jpeg;.jpe;.jif;.bmp;.dib;rle;.png;.dcm;.dic;.dicom;.wmf;.emf;.tga;.targa;.vda;.icb;.vst;.pix;.jp2;.j2k;.jpc;.j2c;.dcx;.crw;.cr2;.nef;.raw;.pef;.x3f;.bay;.orf;.srf;.mrw;.dcr;.sr2;.psd;.iev;.lyr";
		#region public members
        /// <summary>
        /// Every property below follows one pattern: the getter returns the field and the setter
        /// hands SetMemberValue the field's name as a string, so that string must stay equal to the
        /// field name on any rename.
        /// </summary>
        public string SelectedDrawingMethod
        {
            get { return m_SelectedDrawingMethod; }
            set { SetMemberValue("m_SelectedDrawingMethod", value); }
        }
        public bool CloseLineAutomaticly
        {
            get { return m_CloseLineAutomaticly; }
            set { SetMemberValue("m_CloseLineAutomaticly", value); }
        }
        public string DrawingLineThickness
        {
            get { return m_DrawingLineThickness; }
            set { SetMemberValue("m_DrawingLineThickness", value); }
        }
        public System.Drawing.Color DrawingLineColour
        {
            get { return m_DrawingLineColour; }
            set { SetMemberValue("m_DrawingLineColour", value); }
        }
        public decimal UnitValue
        {
            get { return m_UnitValue; }
            set { SetMemberValue("m_UnitValue", value); }
        }
        public int Unit
        {
            get { return m_Unit; }
            set { SetMemberValue("m_Unit", value); }
        }
        /// <summary>
        /// MaxPoints and Tolerance both default to 15 here but to 0 in QUser.
        /// </summary>
        public int MaxPoints
        {
            get { return m_MaxPoints; }
            set { SetMemberValue("m_MaxPoints", value); }
        }
        public int Tolerance
        {
            get { return m_Tolerance; }
            set { SetMemberValue("m_Tolerance", value); }
        }
        public bool ShowResultBoxes
        {
            get { return m_ShowResultBoxes; }
            set { SetMemberValue("m_ShowResultBoxes", value); }
        }
        /// <summary>
        /// No default, so BarsLayout reads null until a layout text is stored.
        /// </summary>
        public string BarsLayout
        {
            get { return m_BarsLayout; }
            set { SetMemberValue("m_BarsLayout", value); }
        } 
        
        public string LastDrawingBoardMode
        {
            get { return m_LastDrawingBoardMode; }
            set { SetMemberValue("m_LastDrawingBoardMode", value); }
        }

        public bool FixedCalibration
        {
            get { return m_FixedCalibration; }
            set { SetMemberValue("m_FixedCalibration", value); }
        }

        public double CalibrationLenght
        {
            get { return m_CalibrationLenght; }
            set { SetMemberValue("m_CalibrationLenght", value); }
        }
        
        public int CalibrationUnit
        {
            get { return m_CalibrationUnit; }
            set { SetMemberValue("m_CalibrationUnit", value); }
        }

        public int FirstXFactor
        {
            get { return m_FirstXFactor; }
            set { SetMemberValue("m_FirstXFactor", value); }
        }

        public int SecondXFactor
        {
            get { return m_SecondXFactor; }
            set { SetMemberValue("m_SecondXFactor", value); }
        }

        public int FirstYFactor
        {
            get { return m_FirstYFactor; }
            set { SetMemberValue("m_FirstYFactor", value); }
        }

        public int SecondYFactor
        {
            get { return m_SecondYFactor; }
            set { SetMemberValue("m_SecondYFactor", value); }
        }
        public string Setting
        {
            get { return m_Setting; }
            set { SetMemberValue("m_Setting", value); }
        }

        /// <summary>
        /// Exposes the raw int; callers see the Workspace value cast to int until it is changed.
        /// </summary>
        public int CalibrationLevel
        {
            get { return m_CalibrationLevel; }
            set { SetMemberValue("m_CalibrationLevel", value); }
        }
        public bool ShowFileAssociationDialog
        {
            get { return m_ShowFileAssociationDialog; }
            set { SetMemberValue("m_ShowFileAssociationDialog", value); }
        }

        /// <summary>
        /// Default 5 here, against 0 in QUser.
        /// </summary>
        public int MaxSize
        {
            get { return m_MaxSize; }
            set { SetMemberValue("m_MaxSize", value); }
        }

		public string FormatString
		{
			get { return m_FormatString; }
			set { SetMemberValue("m_FormatString", value); }
		}

        /// <summary>
        /// AutoCalibration and ManualCalibration both default to true, and nothing here keeps them
        /// exclusive, so both can be on at once.
        /// </summary>
        public bool AutoCalibration
        {
            get { return m_AutoCalibration; }
            set { SetMemberValue("m_AutoCalibration", value); }
        }

        /// <summary>
        /// Decimal default 1, against 0 in QUser, where AutoCalibration also starts false.
        /// </summary>
        public decimal AutoCalibrationValue
        {
            get { return m_AutoCalibrationValue; }
            set { SetMemberValue("m_AutoCalibrationValue", value); }
        }
        public bool ManualCalibration
        {
            get { return m_ManualCalibration; }
            set { SetMemberValue("m_ManualCalibration", value); }
        }

		public bool ShowNewVersionForm
		{
			get { return m_ShowNewVersionForm; }
			set { SetMemberValue("m_ShowNewVersionForm", value); }
		}

        /// <summary>
        /// Default 10000; this class fixes no unit for it.
        /// </summary>
        public int PingTimeoutValue
        {
            get { return m_PingTimeoutValue; }
            set { SetMemberValue("m_PingTimeoutValue", value); }
        }

		public string Language
		{
			get { return m_Language; }
			set { SetMemberValue("m_Language", value); }
		}

		#endregion
	}
}
