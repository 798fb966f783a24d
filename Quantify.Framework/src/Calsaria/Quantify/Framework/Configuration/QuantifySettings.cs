/*
 * Keeps application settings as persisted rows of key, value and type, and gives typed views of
 * some of them. The static constructor loads every row into one shared collection. When none
 * exist, it seeds five defaults and saves them. Because it runs before any static member is used,
 * GetSetting always scans a loaded collection. WorkspaceSettings and MagicWandStyle each build
 * themselves in Create by reading one row and splitting its comma-separated value. The static
 * properties build one instance of each on first read and cache it. Unit instead creates and saves
 * a fixed unit.
 */
using System;
using DevExpress.Xpo;
using System.Drawing;
using Quantify.Framework;
using DevExpress.Data.Filtering;

namespace Calsaria.Quantify.Framework.Configuration
{
	/// <summary>
	/// Holds the application settings.
	/// </summary>
	public class QuantifySettings: QXpoPersistent
	{
        /// <summary>
        /// Keys of the setting rows. GetSetting compares them exactly, so each must match the key
        /// seeded in the static constructor.
        /// </summary>
        private const string MeasuremtDataPositionKey = "MeasuremtDataPosition";
        private const string MagicWandStyleKey = "MagicWandStyle";
        private const string DefaultWorkspaceValuesKey = "DefaultWorkspaceValues";
        private const string DefaultUnitsKey = "DefaultUnits";
	    private const string CurrentWorkspaceIdKey = "CurrentWorkspaceId";

        /// <summary>
        /// Shared by every lookup through GetSetting and filled once in the static constructor.
        /// </summary>
        private static XPCollection<QApplicationSettings> m_ApplicationSettings;
        private static QUnit m_Unit;

        /// <summary>
        /// Cached on first read of WandStyle and DefaultWorkspaceSettings. After that, the rows are
        /// not parsed again for the rest of the process.
        /// </summary>
        private static MagicWandStyle m_WandStyle;
        private static WorkspaceSettings m_DefaulWorkspaceSettings;

        static QuantifySettings()
        {
            m_ApplicationSettings = new XPCollection<QApplicationSettings>();
            // Seeding only runs on an empty store, so rows that already exist keep their values.
            // Each default has a key, its value text and a type string.
            if (m_ApplicationSettings == null || m_ApplicationSettings.Count == 0)
            {
                m_ApplicationSettings.Add(new QApplicationSettings(DefaultUnitsKey, "2",
                                                                   "Calsaria.Quantify.Configuration.Qunit"));
                m_ApplicationSettings.Add(new QApplicationSettings(MeasuremtDataPositionKey, "NativeFigure,NativeImageFormat",
                                                                   "Calsaria.Quantify.Domain.Qmeasurement"));
                // This is the format MagicWandStyle parses: comma-separated name=value pairs. Here
                // they give pen width 0, transparency 90, a red pen and a yellow brush.
                m_ApplicationSettings.Add(new QApplicationSettings(MagicWandStyleKey,
                                                                   "PenWidth=0,Transparency=90,PenColor=Red,BrushColor=Yellow",
                                                                   "CS"));
                // WorkspaceSettings.Create reads this value: the part before the first comma
                // becomes the name, and the next part becomes the description.
                m_ApplicationSettings.Add(new QApplicationSettings(DefaultWorkspaceValuesKey,
                                                                   "Workspace,Beskrivelse af workspace","CS"));
                // WorkspaceSettings.Create parses this with int.Parse, and the WorkspaceId setter
                // rewrites it.
                m_ApplicationSettings.Add(new QApplicationSettings(CurrentWorkspaceIdKey,"0",
                                                                   "System.Int32"));
                // Saves all seeded rows in one call through the default session, so they are found
                // on the next start and seeding is skipped.
                Session.DefaultSession.Save(m_ApplicationSettings);
            }
        }

		private static XPCollection<QApplicationSettings> ApplicationSettings 
        {
		    get { return m_ApplicationSettings; }
		}

        public static QUnit Unit
        {
            get
            {
                // The DefaultUnits row is not read here. The first read in each process creates
                // and saves a new Millimeters unit with the values shown, and later reads return
                // that cached object.
                if (m_Unit == null)
                {
                    m_Unit = new QUnit("Millimeters", "mm", 0.1f);
                    m_Unit.Save();
                }
                return m_Unit;
            }
        }

        public static MagicWandStyle WandStyle
        {
            get
            {
                if (m_WandStyle == null)
                {
                    m_WandStyle = MagicWandStyle.Create();
                }
                return m_WandStyle;                
            }
        }
        
        public static WorkspaceSettings DefaultWorkspaceSettings
        {
            get
            {
                if (m_DefaulWorkspaceSettings == null)
                {
                    m_DefaulWorkspaceSettings = WorkspaceSettings.Create();
                }
                return m_DefaulWorkspaceSettings;
            }
        }

        /// <summary>
        /// Scans all rows and keeps the last one whose Key equals key exactly, so with duplicate
        /// keys the later row wins. It returns null when nothing matches, and the callers' use of
        /// .Value or .Save then throws.
        /// </summary>
        internal static QApplicationSettings GetSetting(string key)
        {
            QApplicationSettings result = null;
            foreach (QApplicationSettings setting in m_ApplicationSettings)
            {
                if (setting.Key == key)
                    result = setting;
            }
            return result;
        }

        #region Nested Classes

        /// <summary>
        /// Holds the name, description and current workspace id taken from two setting rows. Only
        /// Create builds it, because the constructor is private.
        /// </summary>
        public class WorkspaceSettings
        {
            #region Fields (3) 

                string m_Name;
            string m_Description;
            int m_CurrentWorkspaceId;

            #endregion Fields 

            #region Constructors (1) 

            private WorkspaceSettings()
                {
                }

            #endregion Constructors 

            #region Properties (3) 

                public string Name
                {
                    get { return m_Name; }
                }

                public string Description
                {
                    get { return m_Description; }
                }
                
                public int WorkspaceId
                {
                    get { return m_CurrentWorkspaceId; }
                    // Only code in this assembly can set the id. The setter updates the field,
                    // writes the id as text into the CurrentWorkspaceId row and saves it, and only
                    // then raises CurrentWorkspaceChanged. Handlers therefore see the new id both
                    // here and in the store.
                    internal set
                    {
                        QApplicationSettings setting =
                        GetSetting(CurrentWorkspaceIdKey);
                        m_CurrentWorkspaceId = value
;                        setting.Value = value.ToString();
                        setting.Save();
                        OnCurrentWorkspaceChanged();
                    }
                }

            #endregion Properties 

            #region Methods (2) 

            // Internal Methods (1) 

            internal static WorkspaceSettings 
                Create()
                {
                    QApplicationSettings DefaultWorkspaceValues =
                        GetSetting(DefaultWorkspaceValuesKey);
                        WorkspaceSettings result =
                            new WorkspaceSettings();
                    // Example: "Workspace,Some text" gives Name "Workspace" and Description "Some
                    // text". A value with no comma makes splittedName[1] throw, and any text after
                    // a second comma is dropped.
                    string[] splittedName = DefaultWorkspaceValues.Value.Split(',');
                    result.m_Name = splittedName[0];
                    result.m_Description = splittedName[1];
                    QApplicationSettings CurrentWorkspaceIdSetting =
                            GetSetting(CurrentWorkspaceIdKey);
                        // int.Parse throws FormatException if the stored id is not a whole number.
                        result.m_CurrentWorkspaceId = int.Parse(CurrentWorkspaceIdSetting.Value);
                        return result;
                }

            // Protected Methods (1) 

            protected void OnCurrentWorkspaceChanged()
                {
                    // Raises the event only when a handler is attached. The sender is this
                    // settings object.
                    if (CurrentWorkspaceChanged != null)
                        CurrentWorkspaceChanged(this,EventArgs.Empty);
                }

            #endregion Methods

            public event EventHandler CurrentWorkspaceChanged;
        }

        /// <summary>
        /// Pen color, brush color, pen width and transparency, all parsed from one setting string.
        /// The property setters change only this object, not the stored row.
        /// </summary>
        public class MagicWandStyle
        {
            Color m_PenColor;
            Color m_BrushColor;
            int m_PenWidth;
            int m_Transparency;

            /// <summary>
            /// Splits the value into pairs by ',' and each pair into key and value by '='. Example:
            /// "PenWidth=0,Transparency=90" sets m_PenWidth to 0 and m_Transparency to 90. Fields
            /// not named keep their defaults.
            /// </summary>
            private MagicWandStyle(string values)
            {
                char propertySeperator = ',';
                char valueSeperator = '=';
                string[] properties = values.Split(propertySeperator);

                foreach (string property in properties)
                {
                    string[] propertValue = property.Split(valueSeperator);
                    // Keys are lowercased, so "PenColor" and "pencolor" both match. Values keep
                    // their case.
                    switch (propertValue[0].ToLower())
                    {
                        case "pencolor":
                            m_PenColor = Color.FromName(propertValue[1]);
                            break;
                        case "brushcolor":
                            m_BrushColor = Color.FromName(propertValue[1]);
                            break;
                        case "penwidth":
                            // int.Parse throws on text that is not a number. A pair with no '='
                            // makes propertValue[1] throw.
                            m_PenWidth = int.Parse(propertValue[1]);
                            break;
                        case "transparency":
                            m_Transparency = int.Parse(propertValue[1]);
                            break;
                        default:
                            // Any key other than these four stops the whole parse. An empty value
                            // string also lands here, because splitting it yields one empty key.
                            throw new ApplicationException("Unknown key in MagicWandSettings");
                    }
                }

            }

            internal static MagicWandStyle Create()
            {
                // A missing MagicWandStyle row makes GetSetting return null, so reading
                // settings.Value throws.
                QApplicationSettings settings = GetSetting(MagicWandStyleKey);
                return new MagicWandStyle(settings.Value);
            }

            #region Properties (4) 

            public Color PenColor
            {
                get { return m_PenColor; }
                set { m_PenColor = value; }
            }
            public Color BrushColor
            {
                get { return m_BrushColor; }
                set { m_BrushColor = value; }
            }
            public int PenWidth
            {
                get { return m_PenWidth; }
                set { m_PenWidth = value; }
            }
            public int Transparency
            {
                get { return m_Transparency; }
                set { m_Transparency = value; }
            }

            #endregion Properties 
        }

        #endregion
	}
	
	/// <summary>
	/// Holder på settings i quantify
	/// </summary>
	[Serializable]
	internal class QApplicationSettings: QXpoPersistent
	{
		#region Constructors

		/// <summary>
		/// Binds the row to a given session for persistence.
		/// </summary>
		public QApplicationSettings(DevExpress.Xpo.Session session) : base(session)
		{}

		#endregion

		#region Fields

		protected string m_Key = null;
		protected string m_Value = null;
		protected string m_Type = null;
		
		#endregion

		/// <summary>
		/// Builds a row without naming a session, through the parameterless base constructor. The
		/// static constructor uses this for its defaults.
		/// </summary>
		public QApplicationSettings(string key, string value, string type)
		{
			m_Key = key;
			m_Value = value;
			m_Type = type;
		}

		public string Key
		{
			// The accessors go through GetMemberValue and SetMemberValue by field name, so these
			// strings must match the field names exactly.
			get { return GetMemberValue("m_Key") as string; }
			set { SetMemberValue("m_Key", value); }
		}
		public string Value
		{
			get { return GetMemberValue("m_Value") as string; }
			set 
			{ 
				// Value and Type also call OnChanged after storing the new value. Key only stores
				// it.
				SetMemberValue("m_Value", value); 
				OnChanged("Value");
			}
		}
		public string Type
		{
			get { return GetMemberValue("m_Type") as string; }
			set 
			{ 
				SetMemberValue("m_Type", value); 
				OnChanged("Type");
			}
		}


        public static QApplicationSettings RetrieveByKey(string key)
        {
            // Builds a criterion that Key equals the given key, and applies it as the filter of a
            // new collection of rows.
            CriteriaOperator co = new BinaryOperator("Key", key);
            XPCollection<QApplicationSettings>
                collection =
                    new XPCollection<QApplicationSettings>();
            collection.Filter= co;
            // Returns the first row that matches the filter.
            return collection[0];
        }
	}
}
