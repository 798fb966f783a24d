/*
 * Links image file extensions to this assembly's file through the Windows registry. The supported
 * extensions come from a fixed list built in the static constructor, and ImageExtensionList keeps
 * only those that HKEY_CLASSES_ROOT marks as images by PerceivedType or Content Type. An extension
 * counts as associated when HKCR holds a Quantify2010-prefixed ProgID key for it and the current
 * user's Explorer FileExts entry names that ProgID. Setting AssociatedExtensionList writes both
 * parts for the given extensions and deletes the ProgID trees of the rest. ReadKey and OpenKey
 * walk registry paths one segment at a time, and SetFilesAssociation shows FileAssociationForm
 * when the database setting allows it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using Calsaria.Quantify.WinUI.Presentations.Forms;

namespace Calsaria.Quantify.WinUI.Presentations.PresentationHelpers
{
    class FileAssociationManager
    {
        #region ProgramVerb
        /// <summary>
        /// A shell verb. CreateProgIdKey writes Name as the subkey under shell and Command as the
        /// default value of that subkey's command key.
        /// </summary>
        public class ProgramVerb
        {
            public string Command { get; protected set; }
            public string Name { get; protected set; }

            public ProgramVerb(string name, string command)
            {
                Name = name;
                Command = command;
            }
        }
        #endregion

        #region Data Members
        /// <summary>
        /// Holds lowercase extensions with a leading dot. It is filled once by the static
        /// constructor and only read afterwards.
        /// </summary>
        private static List<string> supportedFormats;
        private static ProgramVerb m_openCommand;
        private static string m_defaultIcon;

        private const string PerceivedType = "PerceivedType";
        private const string ContentType = "Content Type";
        private const string Image = "image"; 
        /// <summary>
        /// A ProgID is this prefix plus the extension with its dot, for example Quantify2010.png.
        /// </summary>
        private const string ProgIdPrefix = "Quantify2010";
        private const string ProgId = "ProgID";
        /// <summary>
        /// This path is opened under HKEY_CURRENT_USER, both for reading ProgID values and for
        /// writing them.
        /// </summary>
        private const string FileExtsPath = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FileExts";
        private const string DefaultIcon = "DefaultIcon";
        private const string Shell = "shell";
        private const string Command = "command";
        #endregion

        #region Constructors
        /// <summary>
        /// Runs once before any static member is used, so every method sees the open verb and
        /// supportedFormats ready. Both the assembly path and %1 are quoted, so a path containing
        /// spaces reaches the program as one argument.
        /// </summary>
        static FileAssociationManager()
        {
            m_openCommand = new ProgramVerb("open", "\"" + Assembly.GetExecutingAssembly().Location + "\" \"%1\"");
            m_defaultIcon = Assembly.GetExecutingAssembly().Location;

            string fileExtensions = ".tif;.tiff;.fax;.g3n;.g3f;.xif;.gif;.jpg;.jpeg;.jpe;.jif;.bmp;.dib;.rle;.png;.dcm;.dic;.dicom;.wmf;.emf;.tga;.targa;.vda;.icb;.vst;.pix;.jp2;.j2k;.jpc;.j2c;.dcx;.crw;.cr2;.nef;.raw;.pef;.x3f;.bay;.orf;.srf;.mrw;.dcr;.sr2;.psd;.iev;.lyr"; ;

            // The string has no trailing semicolon, so the split gives only non-empty entries such
            // as ".tif" and ".tiff".
            string[] supFormats = fileExtensions.Trim().Split(';');
            supportedFormats = new List<string>(supFormats);
        }
        #endregion

        /// <summary>
        /// Rebuilt from the registry on every get, with nothing cached. Each HKCR subkey that
        /// starts with a dot is tested, so the cost grows with the number of registered classes.
        /// </summary>
        public static List<string> ImageExtensionList
        {
            get
            {
                List<string> extlist = new List<string>();
                
                string[] subKeyNames = Registry.ClassesRoot.GetSubKeyNames();
                foreach (string subKeyName in subKeyNames)
                {
                    if (subKeyName.StartsWith(".") && IsImageExtension(subKeyName))
                    {
                        extlist.Add(subKeyName);
                    }
                }   
                // always add jpeg
                if (!extlist.Contains(".jpg"))
                    extlist.Add(".jpg");
               
               return extlist;  
            }
        }

        /// <summary>
        /// An extension is listed only when both checks of IsAssociatedExtension pass; the getter
        /// repeats that logic inline over ImageExtensionList.
        /// </summary>
        public static List<string> AssociatedExtensionList
        {
            get
            {
                List<string> extlist = new List<string>();

                foreach (string ext in ImageExtensionList)
                {
                    string progId = ProgIdPrefix + ext;
                    // The key is opened only to test that it exists and is closed at once;
                    // continue skips the FileExts check when the ProgID key is absent.
                    using (RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(progId))
                    {
                        if (regKey == null)
                            continue;
                    }

                    // ReadKey returns boxed false for a missing key, and its text "False" never
                    // equals the ProgID, so such extensions are left out.
                    object progIDobj = ReadKey(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\" + ext, ProgId);
                    if (progIDobj != null && progIDobj.ToString().Equals(progId, StringComparison.InvariantCultureIgnoreCase))
                    {
                        extlist.Add(ext);
                    }
                }
                return extlist;
            }
            // Adding runs first, so the removal pass re-reads a list that already holds the new
            // associations and drops only those not in value. value.Contains is case-sensitive, so
            // ".JPG" in value does not keep an associated ".jpg".
            set
            {
                foreach (string ext in value)
                {
                    SetQiProgId(ext);
                }

                foreach (string ext in FileAssociationManager.AssociatedExtensionList)
                {
                    if (!value.Contains(ext))
                    {
                        // Only the HKCR ProgID tree is deleted. The user's FileExts ProgID value
                        // stays, but IsAssociatedExtension then fails on the missing ProgID key.
                        RemoveQiProgId(ext);
                    }
                }


            }
        }


        /// <summary>
        /// Works only on .jpg through DotNetScriptEngine.FileAssociation. It calls Create first,
        /// then asks the user when Exists reports no association or CurrentAssociation differs from
        /// ProperName, and calls Create again on Yes.
        /// </summary>
        [Obsolete("Use SetAssociations method instead")]
        public static void SetAssocations()
        {
            try
            {
                Logs.Write("setting associations");
                DotNetScriptEngine.FileAssociation objassociation = new DotNetScriptEngine.FileAssociation();
                objassociation.AddCommand("open", AppDomain.CurrentDomain.BaseDirectory + "\\QuantifyImage.exe %1");
                objassociation.Extension = "jpg";
                objassociation.ContentType = "application/quantifyimage";
                objassociation.FullName = "Jpg Files!";
                objassociation.ProperName = "Jpg File";
                objassociation.AddCommand("open", "\"" + Assembly.GetExecutingAssembly().Location + "\" \"%1\"");
                objassociation.IconPath = Assembly.GetExecutingAssembly().Location;
                objassociation.IconIndex = 0;
                objassociation.Create();
               
                if (!objassociation.Exists())
                {
                    DialogResult switchassociation = XtraMessageBox.Show("Do you wish to associate Quantify Image with .jpg files from now on?", "Create Association?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (switchassociation == DialogResult.Yes) objassociation.Create();
                }
                else if (objassociation.CurrentAssociation() != objassociation.ProperName)
                {
                    DialogResult switchassociation = XtraMessageBox.Show("Jpg files have been associated with a different Application.\r\nDo you wish to associate .jpg files with this loader from now on?", "Create Association?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (switchassociation == DialogResult.Yes) objassociation.Create();
                }
            }
            catch (Exception ex)
            {
                // supressMsg is left false, so any failure is both logged and shown in a message
                // box.
                ErrorHandler.LogError("SetAssociations", ex);
            }
        }

        public static void SetFilesAssociation()
        {
            try
            {
                // When the stored database setting turns the dialog off, the method returns before
                // logging or showing anything.
                if (!Calsaria.Quantify.WinUI.Application.DatabaseSettings.GetShowFileAssociationDialog())
                {
                    return;
                }
                Logs.Write("setting associations");
                using (FileAssociationForm faform = new FileAssociationForm())
                {
                    faform.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError("FileAssociationManager.SetAssociations", ex);
            }
        }
        


        
        /// <summary>
        /// An extension must first be in supportedFormats and then pass at least one registry image
        /// test under HKCR.
        /// </summary>
        public static bool IsImageExtension(string extension)
        {
            // The input is lowercased before the lookup, so ".PNG" passes this step while ".xyz"
            // returns false without any registry read.
            if (string.IsNullOrEmpty(extension) 
                || !supportedFormats.Contains(extension.ToLower()))
            {
                return false;
            }
            
            // ReadKey returns null for a missing value but boxed false for a missing key. "False"
            // fails both tests below, so either case ends in false.
            object perceivedValObj = ReadKey(Registry.ClassesRoot, extension, PerceivedType);
            object contentTypeObj = ReadKey(Registry.ClassesRoot, extension, ContentType);

            // PerceivedType must equal "image" ignoring case, or else a Content Type such as
            // "image/png" must start with "image".
            if (perceivedValObj != null
                && string.Compare(Image.ToLower(), perceivedValObj.ToString().ToLower(), true) == 0)
            {
                return true;
            }

            if (contentTypeObj != null
                && contentTypeObj.ToString().ToLower().StartsWith(Image)) 
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true only when the HKCR key Quantify2010.png exists (for ".png") and the user's
        /// FileExts\.png ProgID value equals that name, ignoring case.
        /// </summary>
        public static bool IsAssociatedExtension(string extension)
		{
			// check whether progid exists
			string progId = ProgIdPrefix + extension;
			using (RegistryKey regKey =  Registry.ClassesRoot.OpenSubKey(progId))
			{
				if (regKey == null)
					return false;
			}

			// check whether value of extension key matches progid
			object progIDobj = ReadKey(Registry.CurrentUser, FileExtsPath + @"\" + extension, ProgId);
			
            if (progIDobj != null)
				return progIDobj.ToString().Equals(progId, StringComparison.InvariantCultureIgnoreCase);
			
            return false;
		}

        /// <summary>
        /// Splits path on backslashes and opens each segment read-only from rootKey. For the
        /// FileExts path plus ".jpg" that is seven segments, from Software down to .jpg. Returns
        /// the named value from the last key, null if that value is missing, or boxed false if the
        /// path is empty or any segment is missing.
        /// </summary>
        private static object ReadKey(RegistryKey rootKey, string path, string value)
        {
            RegistryKey key = rootKey;
            string[] keyParts = path.Split('\\');
            // An empty path splits into one empty segment, so this check returns false before any
            // key is opened.
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            for (int i = 0; i < keyParts.Length; i++)
            {
                // Each key on the way is closed once the next one is open.
                RegistryKey parent = key;
                key = key.OpenSubKey(keyParts[i]);
                // rootKey belongs to the caller and is never closed here; only the keys opened
                // along the way are.
                if (parent != rootKey)
                    parent.Close();
                if (key == null)
                    return false;
                if (i == keyParts.Length - 1)
                {
                    // The last key is disposed after the read. DoNotExpandEnvironmentNames returns
                    // expandable strings such as %SystemRoot% exactly as stored.
                    using (key)
                        return key.GetValue(value, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                }
            }
            return false;
        }

        /// <summary>
        /// Walks the path like ReadKey but opens each key writable and returns the last one still
        /// open. The caller owns that key and must dispose it, as SetQiProgId does with using.
        /// Returns null on an empty path or any missing segment.
        /// </summary>
        private static RegistryKey OpenKey(RegistryKey rootKey, string path)
        {
            RegistryKey key = rootKey;
            string[] keyParts = path.Split('\\');
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            for (int i = 0; i < keyParts.Length; i++)
            {
                // Each key on the way is closed once the next one is open.
                RegistryKey parent = key;
                key = key.OpenSubKey(keyParts[i], true);
                if (parent != rootKey)
                    parent.Close();
                if (key == null)
                    return null;
                if (i == keyParts.Length - 1)
                {
                    return key;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds HKCR\&lt;ProgID&gt; with a DefaultIcon default value set to the assembly path and
        /// a shell\open\command default value set to the quoted open command. It returns false as
        /// soon as any CreateSubKey gives null, and keys created before that point remain.
        /// </summary>
        private static bool CreateProgIdKey(string qiProgId)
        {
            using (RegistryKey rootKey = Registry.ClassesRoot.CreateSubKey(qiProgId))
            {
                if (rootKey == null)
                    return false;

                using (RegistryKey defaultIcon = rootKey.CreateSubKey(DefaultIcon))
                {
                    if (defaultIcon == null)
                        return false;

                    // An empty name sets the key's default value.
                    defaultIcon.SetValue("", m_defaultIcon);
                }

                using (RegistryKey shell = rootKey.CreateSubKey(Shell))
                {
                    if (shell == null)
                        return false;

                    using (RegistryKey openVerb = shell.CreateSubKey(m_openCommand.Name))
                    {
                        if (openVerb == null)
                            return false;

                        using (RegistryKey openCommand = openVerb.CreateSubKey(Command))
                        {
                            if (openCommand == null)
                                return false;

                            openCommand.SetValue("", m_openCommand.Command);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Ensures the HKCR ProgID key exists, ensures the user's FileExts\&lt;ext&gt; key exists,
        /// then points its ProgID value at the ProgID key.
        /// </summary>
        private static void SetQiProgId(string extension)
        {
            string analystProgId = ProgIdPrefix + extension;

            using (RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(analystProgId))
            {
                if (regKey == null)
                {
                    // A failed creation stops here, before any FileExts value is written.
                    if (!CreateProgIdKey(analystProgId))
                        return;
                }
            }

            // This open only tests whether the extension key exists; using accepts a null key.
            using (RegistryKey regKey = OpenKey(Registry.CurrentUser, FileExtsPath + @"\" + extension))
            {
                if (regKey == null)
                {
                    using (RegistryKey fileExtsKey = OpenKey(Registry.CurrentUser, FileExtsPath))
                    {
                        // When FileExts itself is missing, the method returns without creating it.
                        if (fileExtsKey == null)
                            return;

                        // The new key is closed at once and opened writable again below through
                        // OpenKey.
                        fileExtsKey.CreateSubKey(extension)?.Close();
                    }
                }

                using (RegistryKey extKey = OpenKey(Registry.CurrentUser, FileExtsPath + @"\" + extension))
                {
                    if (extKey == null)
                        return;

                    // For ".png" this writes ProgID = Quantify2010.png under FileExts\.png.
                    extKey.SetValue(ProgId, analystProgId);
                }
            }            
        }

        private static void RemoveQiProgId(string extension)
        {
            string analystProgId = ProgIdPrefix + extension;
            // DeleteSubKeyTree throws when the key does not exist. The setter calls this only for
            // extensions whose ProgID key its getter found.
            Registry.ClassesRoot.DeleteSubKeyTree(analystProgId);
        }
    }
}
