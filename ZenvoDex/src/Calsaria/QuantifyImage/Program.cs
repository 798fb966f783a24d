/*
 * Starts the desktop application as a chain of steps: a Store license check, then database
 * settings loaded from a config file in the local app-data folder or from built-in settings, then
 * an XPO data layer built from those settings, the UI culture, a schema update, visual styles, and
 * finally the single-instance controller. Each step logs its own exceptions and returns false, and
 * Main stops at the first failure. The static connection fields are filled by GetConfiguration and
 * read by GetConnectionString, so the config has to load before XPO starts. State caches the
 * active workspace, follows workspace-change notifications and counts images across the database.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Quantify.Framework;
using Calsaria.Quantify.Framework;
using System.Runtime.InteropServices;
using DevExpress.Xpo;
using Quantify.Framework.Domain;
using DevExpress.Xpo.DB;
using System.Configuration;
using DevExpress.Skins;
using DevExpress.Data.Filtering;

using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Calsaria.Quantify.Framework.Configuration;
using System.Drawing.Text;
using System.IO;
using EvolutionIE;
using Calsaria.Quantify.WinUI.Presentations.PresentationHelpers;
using Windows.Services.Store;
using System.Threading;
using System.Globalization;
using System.Reflection;

namespace Calsaria.QuantifyImage
{
    public class Program
    {
        /// <summary>
        /// Raw connection settings shared by GetConfiguration (writer) and GetConnectionString
        /// (reader); they stay null until a configuration has loaded.
        /// </summary>
        private static string m_DatabaseServerType;
        private static string m_DatabaseServer;
        private static string m_DatabaseUser;
        private static string m_DatabasePassword;
        private static string m_Database;
        private static string m_DatabasePort;

        /// <summary>
        /// One StoreContext shared by Main, the license check and the license-change handler; the
        /// checks create it only if it is still null.
        /// </summary>
        private static StoreContext storecontext = null;
        private static StoreAppLicense appLicense = null;
        /// <summary>
        /// Starts as true and becomes false only after a license has been retrieved and is not a
        /// trial.
        /// </summary>
        public static bool isTrialVersion = true;

        public static string DatabaseServerType
        {
            get { return m_DatabaseServerType; }
            set { m_DatabaseServerType = value; }
        }

        public static string DatabaseServer
        {
            get { return m_DatabaseServer; }
            set { m_DatabaseServer = value; }
        }

        public static string DatabaseUser
        {
            get { return m_DatabaseUser; }
            set { m_DatabaseUser = value; }
        }

        public static string DatabasePassword
        {
            get { return m_DatabasePassword; }
            set { m_DatabasePassword = value; }
        }

        public static string Database
        {
            get { return m_Database; }
            set { m_Database = value; }
        }

        public static string DatabasePort
        {
            get { return m_DatabasePort; }
            set { m_DatabasePort = value; }
        }

        /// <summary>
        /// Builds LocalApplicationData\&lt;company&gt;\&lt;product&gt; and creates each folder that
        /// is missing. Path.GetFileName keeps only the last segment of the company name, so a name
        /// containing separators cannot nest folders. On failure it logs and returns null, and
        /// callers that pass this to Path.Combine then throw, which their own catch blocks turn
        /// into a failure result.
        /// </summary>
        private static string GetApplicationDataPath()
        {
            try
            {
                string companyPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Path.GetFileName(System.Windows.Forms.Application.CompanyName));
                if (!Directory.Exists(companyPath))
                {
                    Directory.CreateDirectory(companyPath);
                }
                string productPath = Path.Combine(companyPath, System.Windows.Forms.Application.ProductName);
                if (!Directory.Exists(productPath))
                {
                    Directory.CreateDirectory(productPath);
                }
                return productPath;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError("Can't return Application Path", ex, false);
                return null;
            }
        }

        /// <summary>
        /// Picks a connection string by the upper-cased server type, so "sqlite" and "SQLite" match
        /// the same case; an unknown type returns null. A null DatabaseServerType throws inside the
        /// try and also ends in null.
        /// </summary>
        private static string GetConnectionString()
        {
            try
            {
                switch (DatabaseServerType.ToUpper())
                {
                    case "MSSQL":
                        // SQL authentication is used when either the user or the password is
                        // non-empty; the two-argument overload is used only when both are empty.
                        if (DatabasePassword.Length != 0 || DatabaseUser.Length != 0)
                        {
                            return MSSqlConnectionProvider.GetConnectionString(DatabaseServer, DatabaseUser, DatabasePassword, Database);
                        }
                        return MSSqlConnectionProvider.GetConnectionString(DatabaseServer, Database);
                    case "ACCESS":
                        // For the file-based providers, DatabaseServer holds a file name that is
                        // resolved inside the app-data folder rather than a server name.
                        return AccessConnectionProvider.GetConnectionString(Path.Combine(GetApplicationDataPath(), DatabaseServer));
                    case "MYSQL":
                        // DatabasePort already carries the "port=" prefix from GetConfiguration
                        // and is appended directly, so DBPortNumber 3306 adds "port=3306" to the
                        // end of the provider string.
                        return MySqlConnectionProvider.GetConnectionString(DatabaseServer, DatabaseUser, DatabasePassword, Database) + DatabasePort;
                    case "SQLITE":
                        string databasePath = Path.Combine(GetApplicationDataPath(), DatabaseServer);
                        // Format arguments are placed out of order on purpose: the result reads
                        // "XpoProvider=SQLite;Data Source=<escaped path>", and the escaping keeps
                        // a path containing ';' or '=' from breaking the string.
                        return string.Format("{1}={2};Data Source={0}", ConnectionProviderSql.EscapeConnectionStringArgument(databasePath), "XpoProvider", "SQLite");
                    case "DB2":
                        // The DB2 provider takes its arguments in the order server, database,
                        // user, password, unlike the MSSQL and MySQL calls above.
                        return DB2ConnectionProvider.GetConnectionString(DatabaseServer, Database, DatabaseUser, DatabasePassword);
                    default:
                        return null;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError("Could not return Connection string", ex, false);
                return null;
            }
        }

        /// <summary>
        /// When the file exists, every value comes from its appSettings section. A missing key
        /// yields a null entry, and reading its Value throws out to LoadConfigFile. Without the
        /// file, the compiled default settings are used instead. Both branches add the "port="
        /// prefix.
        /// </summary>
        private static void GetConfiguration(string ConfigFile)
        {
            if (File.Exists(ConfigFile))
            {
                ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                fileMap.ExeConfigFilename = ConfigFile;
                System.Configuration.Configuration config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                AppSettingsSection appSettings = (AppSettingsSection)config.GetSection("appSettings");
                DatabaseServerType = appSettings.Settings["DBServerType"].Value;
                DatabaseServer = appSettings.Settings["DBServer"].Value;
                DatabaseUser = appSettings.Settings["DBUser"].Value;
                DatabasePassword = appSettings.Settings["DBPassWord"].Value;
                Database = appSettings.Settings["Database"].Value;
                DatabasePort = "port=" + appSettings.Settings["DBPortNumber"].Value;
                return;
            }
            DatabaseServerType = Calsaria.Quantify.WinUI.Properties.Settings.Default.DBServerType;
            DatabaseServer = Calsaria.Quantify.WinUI.Properties.Settings.Default.DBServer;
            DatabaseUser = Calsaria.Quantify.WinUI.Properties.Settings.Default.DBUser;
            DatabasePassword = Calsaria.Quantify.WinUI.Properties.Settings.Default.DBPassWord;
            Database = Calsaria.Quantify.WinUI.Properties.Settings.Default.Database;
            DatabasePort = "port=" + Calsaria.Quantify.WinUI.Properties.Settings.Default.DBPortNumber;
        }

        /// <summary>
        /// Looks for a file named ZenvoDex.exe.config in the app-data folder; any exception,
        /// including one from a missing key, becomes false and stops startup.
        /// </summary>
        private static bool LoadConfigFile()
        {
            try
            {
                GetConfiguration(Path.Combine(GetApplicationDataPath(), "ZenvoDex.exe.config"));
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError("could not load config file for logging", ex, false);
                return false;
            }
        }

        /// <summary>
        /// Reads the language setting from the database, so it needs InitializeXpo to have run
        /// first. A stored language is reduced to a two-letter culture name for the UI culture.
        /// Otherwise the thread keeps the system UI culture, and for a registered user that culture
        /// is saved as the language. Only CurrentUICulture changes, so number and date formatting
        /// keep the system culture.
        /// </summary>
        private static bool LoadCulture()
        {
            if (Calsaria.Quantify.WinUI.Application.DatabaseSettings.GetLanguage() != null)
            {
                CultureInfo culture = new CultureInfo(QuantifyWindowHelper.GetLanguageTwoLetters(Calsaria.Quantify.WinUI.Application.DatabaseSettings.GetLanguage()));
                Thread.CurrentThread.CurrentUICulture = culture;
                return true;
            }
            try
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentUICulture;
                if (Calsaria.Quantify.WinUI.Application.DatabaseSettings.IsUserRegistered())
                {
                    Calsaria.Quantify.WinUI.Application.DatabaseSettings.SetLanguage(CultureInfo.CurrentUICulture.ToString());
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError("Trouble loading UICUlture", ex, false);
                return false;
            }
        }

        /// <summary>
        /// Creates or alters the tables for the persistent classes in the Quantify.Framework
        /// assembly through the default session, which uses the data layer set by InitializeXpo.
        /// </summary>
        private static bool UpdateDatabaseSchema()
        {
            try
            {
                Session.DefaultSession.UpdateSchema(new Assembly[] { Assembly.Load("Quantify.Framework") });
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError("Trouble updating database schema", ex, false);
                return false;
            }
        }

        /// <summary>
        /// Windows Forms requires these calls before the first window is created, which is why they
        /// come just before the controller starts.
        /// </summary>
        private static bool SetVisualComponents()
        {
            try
            {
                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                SkinManager.EnableFormSkins();
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError("Trouble setting visual components", ex, false);
                return false;
            }
        }

        /// <summary>
        /// Hands the command-line arguments to the controller; Main ignores its result because this
        /// is the last step.
        /// </summary>
        private static bool StartSingleInstanceContoller(string[] args)
        {
            try
            {
                Calsaria.Quantify.WinUI.Application.SingleInstanceController controller = new Calsaria.Quantify.WinUI.Application.SingleInstanceController();
                controller.Run(args);
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError("Trouble loading single instance contoller", ex, false);
                return false;
            }
        }

        /// <summary>
        /// DatabaseAndSchema lets XPO create a missing database and tables. Setting
        /// XpoDefault.DataLayer gives every later default session and XPCollection, including those
        /// in State, this connection.
        /// </summary>
        private static bool InitializeXpo()
        {
            try
            {
                string connectionString = GetConnectionString();
                XpoDefault.DataLayer = XpoDefault.GetDataLayer(connectionString, AutoCreateOption.DatabaseAndSchema);
                Calsaria.Quantify.WinUI.Application.DatabaseSettings.SetUser();
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError("Trouble initialising database system", ex, false);
                return false;
            }
        }

        /// <summary>
        /// Returns true for a full license or a usable trial. It returns false for an expired
        /// trial, a null license or any exception, and shows a message box for each case except the
        /// full license. When a license is found it also subscribes to offline license changes, so
        /// later changes are re-checked by the handler.
        /// </summary>
        public static async Task<bool> CheckTrialLicenseAsync()
        {
            try
            {
                if (storecontext == null)
                {
                    storecontext = StoreContext.GetDefault();
                }
                appLicense = await storecontext.GetAppLicenseAsync();
                if (appLicense != null)
                {
                    storecontext.OfflineLicensesChanged += context_OfflineLicensesChanged;
                    if (appLicense.IsTrial)
                    {
                        isTrialVersion = true;
                        // A trial counts as usable if the Store reports it active or the current
                        // UTC time is still before its expiration date; either condition alone is
                        // enough.
                        if (appLicense.IsActive || DateTime.UtcNow < appLicense.ExpirationDate)
                        {
                            MessageBox.Show("This is the trial version. Expiration date: " + appLicense.ExpirationDate.ToString(), "Information", MessageBoxButtons.OK);
                            return true;
                        }
                        MessageBox.Show("This is a the trial version. Your trial expired. Please buy the product from Microsoft store.", "Information", MessageBoxButtons.OK);
                        return false;
                    }
                    isTrialVersion = false;
                    return true;
                }
                MessageBox.Show("Unable to retrive the license information. Please try again. Or contact support", "Error", MessageBoxButtons.OK);
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occurred while retrieving the license. Please try again. Exception :" + ex.Message, "Error", MessageBoxButtons.OK);
                return false;
            }
        }

        /// <summary>
        /// Repeats the license evaluation when offline licenses change, but it only updates
        /// isTrialVersion and informs the user; it returns nothing to the caller, and a running
        /// session continues. Being async void, it catches every exception itself so none escapes
        /// the event.
        /// </summary>
        private static async void context_OfflineLicensesChanged(StoreContext sender, object args)
        {
            try
            {
                if (storecontext == null)
                {
                    storecontext = StoreContext.GetDefault();
                }
                appLicense = await storecontext.GetAppLicenseAsync();
                if (appLicense != null)
                {
                    if (appLicense.IsTrial)
                    {
                        isTrialVersion = true;
                        if (appLicense.IsActive || DateTime.UtcNow < appLicense.ExpirationDate)
                        {
                            MessageBox.Show("This is the trial version. Expiration date: " + appLicense.ExpirationDate.ToString(), "Information", MessageBoxButtons.OK);
                            return;
                        }
                        MessageBox.Show("This is the trial version. But, your trial expired. Please buy the product from Microsoft store.", "Information", MessageBoxButtons.OK);
                        return;
                    }
                    isTrialVersion = false;
                    return;
                }
                MessageBox.Show("Unable to retrive the license information. Please try again. Or contact support", "Error", MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occurred while retrieving the license. Please try again. Exception :" + ex.Message, "Error", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// STAThread is required for Windows Forms and the COM calls made during startup.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            storecontext = StoreContext.GetDefault();
            // A desktop process must give the StoreContext a window handle through this COM
            // interface; the cast goes through object because the interface is declared here
            // rather than on the WinRT type.
            IInitializeWithWindow initWindow = (IInitializeWithWindow)(object)storecontext;
            initWindow.Initialize(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle);
            Task<bool> licenseTask = CheckTrialLicenseAsync();
            // Blocks synchronously on the license check. No Windows Forms synchronization context
            // exists yet, so the await's continuation does not need this blocked thread.
            licenseTask.Wait();
            bool licensed = licenseTask.Result;
            if (!licensed)
            {
                return;
            }
            // Order matters: settings before the data layer, the data layer before culture and
            // schema (both read the database), and visual styles before any form.
            if (!LoadConfigFile())
            {
                return;
            }
            if (!InitializeXpo())
            {
                return;
            }
            if (!LoadCulture())
            {
                return;
            }
            if (!UpdateDatabaseSchema())
            {
                return;
            }
            if (!SetVisualComponents())
            {
                return;
            }
            StartSingleInstanceContoller(args);
        }

        /// <summary>
        /// COM interface, identified by its GUID and derived from IUnknown, through which a WinRT
        /// object receives an owner window handle in a desktop app.
        /// </summary>
        [ComImport]
        [Guid("3E68D4BD-7135-4D10-8018-9FB6D9F33FA1")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IInitializeWithWindow
        {
            void Initialize(IntPtr hwnd);
        }
    }

    /// <summary>
    /// Static constructor runs on first use of State and subscribes for workspace changes from the
    /// settings object.
    /// </summary>
    public static class State
    {
        static State()
        {
            QuantifySettings.DefaultWorkspaceSettings.CurrentWorkspaceChanged += new EventHandler(DefaultWorkspaceSettings_CurrentWorkspaceChanged);
        }

        /// <summary>
        /// The cached workspace is replaced from sender, which becomes null if sender is not a
        /// QWorkspace, and subscribers are then notified; both steps run only while
        /// ActiveWorkspaceChanged has subscribers.
        /// </summary>
        private static void DefaultWorkspaceSettings_CurrentWorkspaceChanged(object sender, EventArgs e)
        {
            if (ActiveWorkspaceChanged != null)
            {
                m_ActiveWorkspace = sender as QWorkspace;
                ActiveWorkspaceChanged(sender, e);
            }
        }

        static QWorkspace m_ActiveWorkspace;

        public static QWorkspace ActiveWorkspace
        {
            get
            {
                // Will be null while starting up.
                if (m_ActiveWorkspace == null)
                {
                    // Try open last opened workspace, otherwise some workspace
                    var selectedWorkspace = Session.DefaultSession.FindObject<QWorkspace>(new BinaryOperator("Oid", QuantifySettings.DefaultWorkspaceSettings.WorkspaceId, BinaryOperatorType.Equal))
                                            ?? (from workspace in new XPCollection<QWorkspace>() select workspace).FirstOrDefault();

                    if (selectedWorkspace == null)
                    {
                        // try Create default workspace
                        selectedWorkspace = QWorkspace.CreateWorkspaceWithDefaultNames();
                    }

                    // Caching means the lookup or creation runs once, until a workspace change or
                    // a null cache triggers it again.
                    m_ActiveWorkspace = selectedWorkspace;
                }
                return m_ActiveWorkspace;
            }
        }

        public static event EventHandler ActiveWorkspaceChanged;

        /// <summary>
        /// Counts by walking every workspace, then its projects, project items and images, so each
        /// read loads the whole object graph and costs time in proportion to the total. Nothing is
        /// cached, and every read recounts.
        /// </summary>
        public static int TotalImages
        {
            get
            {
                int cnt = 0;
                XPQuery<QWorkspace> Workspaces = Session.DefaultSession.Query<QWorkspace>();
                foreach (QWorkspace ws in Workspaces)
                {
                    foreach (QProject p in ws.Projects)
                    {
                        foreach (QProjectItem pi in p.ProjectItems)
                        {
                            foreach (QImage img in pi.Images)
                            {
                                cnt += 1;
                            }
                        }
                    }
                }
                return cnt;
            }
        }
    }
}
