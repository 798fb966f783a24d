/*
 * Persistent per-user record combining identity and licence fields with a copy of the drawing,
 * calibration, stamp and language preferences also held by QSettings. The session constructor is
 * the persistence path; the eleven-argument constructor writes the identity values straight into
 * their backing fields without a session. Every property getter reads its field and every setter
 * passes the field's name as text to SetMemberValue. Several preference fields start at zero, null
 * or false where QSettings has other defaults, so a fresh user does not carry the application
 * defaults.
 */
using Calsaria.Quantify.Common;
using Quantify.Framework;
using DevExpress.Xpo;

namespace Calsaria.Quantify.Framework
{
	public class QUser : QXpoPersistent
	{
		#region Constructor's 
		public QUser(Session session)
			: base(session)
		{
		}
		/// <summary>
		/// Takes no session and runs the base parameterless constructor; LogInName, LicenseExpired,
		/// LicenseInfo and all preferences keep their field defaults, and the setters are bypassed.
		/// </summary>
		public QUser(string email,
			string password,
			string firstName,
			string lastName,
			string title,
			string companyName,
			string address,
			string state,
			string country,
			string phone,
			string licenseCode)
		{
			m_EMailAddress = email;
			m_Password = password;
			m_FirstName = firstName;
			m_LastName = lastName;
			m_Title = title;
			m_CompanyName = companyName;
			m_Address = address;
			m_State = state;
			m_Country = country;
			m_Phone = phone;
			m_LicenseCode = licenseCode;

		}	
		#endregion

		#region member variables
		protected string m_FirstName;
		protected string m_LastName;
		/// <summary>
		/// Kept apart from EMailAddress and set by neither constructor.
		/// </summary>
		protected string m_LogInName;
		protected string m_Title;
		protected string m_EMailAddress;
		protected string m_Password;
		protected string m_LicenseCode;
		protected string m_CompanyName;
		protected string m_Address;
		protected string m_State;
		protected string m_Country;
		protected string m_Phone;
		/// <summary>
		/// The licence-state fields start false and null; in this class only their setters change
		/// them.
		/// </summary>
		protected bool m_LicenseExpired;
		protected string m_LicenseInfo;


		// Measurements parameter

        private bool m_CloseLineAutomaticly = true;
        private string m_LastDrawingBoardMode;
		private string m_LastPath;
		/// <summary>
		/// Defaults to an empty string, while QSettings defaults the thickness to "Thin".
		/// </summary>
		private string m_DrawingLineThickness = "";
		/// <summary>
		/// The colour is an int here, whereas QSettings uses System.Drawing.Color.
		/// </summary>
		private int m_DrawingLineColour;
		private decimal m_UnitValue;
		private int m_Unit;
		/// <summary>
		/// MaxPoints, Tolerance and MaxSize start at 0 here, against 15, 15 and 5 in QSettings.
		/// </summary>
		private int m_MaxPoints;
		private int m_Tolerance;
		private bool m_ShowResultBoxes = true;
		private bool m_FixedCalibration;
		private double m_CalibrationLenght;
		/// <summary>
		/// Doubles here, while QSettings stores the same four factors as ints; the second factors
		/// default to 1 and the first to 0.
		/// </summary>
		private double m_FirstXFactor;
		private double m_SecondXFactor = 1;
		private double m_FirstYFactor;
		private double m_SecondYFactor = 1;
		/// <summary>
		/// Enum value cast to int for storage; cast it back to ProjectExplorerLevel when reading.
		/// </summary>
		private int m_CalibrationLevel = (int)ProjectExplorerLevel.Workspace;
		private bool m_ShowFileAssociationDialog = true;
		private int m_MaxSize;
		private string m_FormatString = "2";
		private bool m_ManualCalibration = true;
		private bool m_ShowNewVersionForm = true;
		/// <summary>
		/// Starts false with a value of 0, the reverse of QSettings, where AutoCalibration is true
		/// and the value is 1.
		/// </summary>
		private bool m_AutoCalibration;
		private decimal m_AutoCalibrationValue;

		//Stamp parameter
		private string m_StampText;
		/// <summary>
		/// The stamp colour is a plain int, the same as the line colour.
		/// </summary>
		private int m_StampColor;
		private string m_StampFont;
		/// <summary>
		/// Both stamp scope flags default to true.
		/// </summary>
		private bool m_StampCurrent = true;
		private bool m_StampAll = true;

		//localization
		private string m_Language;

		//Application type
		private int m_AppType;
		#endregion

		#region public members

		public string FormatString
		{
			get { return m_FormatString; }
			set { SetMemberValue("m_FormatString", value); }
		}

		public string FirstName
		{
			get { return m_FirstName; }
			set { SetMemberValue("m_FirstName", value); }
		}


		public string LastName
		{
			get { return m_LastName; }
			set { SetMemberValue("m_LastName", value); }
		}

		public string LogInName
		{
			get { return m_LogInName; }
			set { SetMemberValue("m_LogInName", value); }
		}

		public string Password
		{
			get { return m_Password; }
			set { SetMemberValue("m_Password", value); }
		}

        /// <summary>
        /// XPO puts a unique index on this column, so the database rejects a save that gives two
        /// users an equal address; the first constructor argument lands here.
        /// </summary>
        [DevExpress.Xpo.Indexed(Unique = true)]
		public string EMailAddress
		{
			get { return m_EMailAddress; }
			set { SetMemberValue("m_EMailAddress", value); }
		}

        /// <summary>
        /// Size(1000) widens the mapped column to 1000 characters; Title through Phone get the same
        /// width, while unmarked strings such as the names, Password and LicenseInfo take XPO's
        /// default size.
        /// </summary>
        [DevExpress.Xpo.Size(1000)]
		public string LicenseCode
		{
			get { return m_LicenseCode; }
			set { SetMemberValue("m_LicenseCode", value); }
		}

        [DevExpress.Xpo.Size(1000)]
		public string Title
		{
			get { return m_Title; }
			set { SetMemberValue("m_Title", value); }
		}

        [DevExpress.Xpo.Size(1000)]
		public string CompanyName
		{
			get { return m_CompanyName; }
			set { SetMemberValue("m_CompanyName", value); }
		}

        [DevExpress.Xpo.Size(1000)]
		public string Address
		{
			get { return m_Address; }
			set { SetMemberValue("m_Address", value); }
		}

        [DevExpress.Xpo.Size(1000)]
		public string State
		{
			get { return m_State; }
			set { SetMemberValue("m_State", value); }
		}

        [DevExpress.Xpo.Size(1000)]
		public string Country
		{
			get { return m_Country; }
			set { SetMemberValue("m_Country", value); }
		}

        [DevExpress.Xpo.Size(1000)]
		public string Phone
		{
			get { return m_Phone; }
			set { SetMemberValue("m_Phone", value); }
		}

		// Measurements parameters

        public bool CloseLineAutomaticly
        {
            get { return m_CloseLineAutomaticly; }
            set { SetMemberValue("m_CloseLineAutomaticly", value); }
        }
        public string LastDrawingBoardMode
        {
            get { return m_LastDrawingBoardMode; }
            set { SetMemberValue("m_LastDrawingBoardMode", value); }
        }
		/// <summary>
		/// LastPath has no counterpart in QSettings.
		/// </summary>
		public string LastPath
		{
			get { return m_LastPath; }
			set { SetMemberValue("m_LastPath", value); }
		}

		public string DrawingLineThickness
		{
			get { return m_DrawingLineThickness; }
			set { SetMemberValue("m_DrawingLineThickness", value); }
		}

		/// <summary>
		/// Returns the raw int; no conversion to a Color happens in this class.
		/// </summary>
		public int DrawingLineColour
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

		public bool FixedCalibration
		{
			get { return m_FixedCalibration; }
			set { SetMemberValue("m_FixedCalibration", value); }
		}

		/// <summary>
		/// Starts at 0 here, against 5 in QSettings.
		/// </summary>
		public double CalibrationLenght
		{
			get { return m_CalibrationLenght; }
			set { SetMemberValue("m_CalibrationLenght", value); }
		}

		public double FirstXFactor
		{
			get { return m_FirstXFactor; }
			set { SetMemberValue("m_FirstXFactor", value); }
		}

		public double SecondXFactor
		{
			get { return m_SecondXFactor; }
			set { SetMemberValue("m_SecondXFactor", value); }
		}

		public double FirstYFactor
		{
			get { return m_FirstYFactor; }
			set { SetMemberValue("m_FirstYFactor", value); }
		}

		public double SecondYFactor
		{
			get { return m_SecondYFactor; }
			set { SetMemberValue("m_SecondYFactor", value); }
		}

		/// <summary>
		/// Exposes the stored int, so the Workspace default shows as its integer value.
		/// </summary>
		public int CalibrationLevel
		{
			get { return m_CalibrationLevel; }
			set {SetMemberValue("m_CalibrationLevel", value);}
		}

		public bool ShowFileAssociationDialog
		{
			get { return m_ShowFileAssociationDialog; }
			set { SetMemberValue("m_ShowFileAssociationDialog", value); }
		}

		public int MaxSize
		{
			get { return m_MaxSize; }
			set { SetMemberValue("m_MaxSize", value); }
		}

		public bool ShowNewVersionForm
		{
			get { return m_ShowNewVersionForm; }
			set { SetMemberValue("m_ShowNewVersionForm", value); }
		}

		public bool AutoCalibration
		{
			get { return m_AutoCalibration; }
			set { SetMemberValue("m_AutoCalibration", value); }
		}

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

		//Stamp parameters
		public string StampText
		{
			get { return m_StampText; }
			set { SetMemberValue("m_StampText", value); }
		}

		public int StampColor
		{
			get { return m_StampColor; }
			set { SetMemberValue("m_StampColor", value); }
		}

		public string StampFont
		{
			get { return m_StampFont; }
			set { SetMemberValue("m_StampFont", value); }
		}

		public bool StampCurrent
		{
			get { return m_StampCurrent; }
			set { SetMemberValue("m_StampCurrent", value); }
		}

		public bool StampAll
		{
			get { return m_StampAll; }
			set { SetMemberValue("m_StampAll", value); }
		}

		/// <summary>
		/// Starts null here, unlike the "(Default)" text QSettings uses.
		/// </summary>
		public string Language
		{
			get { return m_Language; }
			set { SetMemberValue("m_Language", value); }
		}

		/// <summary>
		/// Holds no logic; nothing in this class derives it from LicenseCode.
		/// </summary>
		public bool LicenseExpired
		{
			get { return m_LicenseExpired; }
			set { SetMemberValue("m_LicenseExpired", value); }
		}

		public string LicenseInfo
		{
			get { return m_LicenseInfo; }
			set { SetMemberValue("m_LicenseInfo", value); }
		}

		/// <summary>
		/// Integer application-type code, zero until set; the codes are not defined here.
		/// </summary>
		public int AppType
		{
			get { return m_AppType; }
			set { SetMemberValue("m_AppType", value); }
		}

		#endregion
	}
}
