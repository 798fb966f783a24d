// Stand-in for DotNetScriptEngine.FileAssociation: writes a file-type association under HKEY_CLASSES_ROOT.
using System.Collections.Generic;
using Microsoft.Win32;

namespace DotNetScriptEngine
{
    /// <summary>
    /// HKCR\.ext holds the ProgID (ProperName) and the content type; HKCR\ProperName holds the
    /// display name, the icon and one shell\verb\command per added command.
    /// </summary>
    public class FileAssociation
    {
        private readonly Dictionary<string, string> m_Commands = new Dictionary<string, string>();

        public string Extension { get; set; }
        public string ContentType { get; set; }
        public string FullName { get; set; }
        public string ProperName { get; set; }
        public string IconPath { get; set; }
        public int IconIndex { get; set; }

        private string ExtensionKey
        {
            get { return Extension.StartsWith(".") ? Extension : "." + Extension; }
        }

        /// <summary>
        /// A verb added twice keeps the last command.
        /// </summary>
        public void AddCommand(string verb, string command)
        {
            m_Commands[verb] = command;
        }

        public void Create()
        {
            using (RegistryKey extKey = Registry.ClassesRoot.CreateSubKey(ExtensionKey))
            {
                extKey.SetValue("", ProperName);
                if (ContentType != null)
                    extKey.SetValue("Content Type", ContentType);
            }
            using (RegistryKey progKey = Registry.ClassesRoot.CreateSubKey(ProperName))
            {
                progKey.SetValue("", FullName ?? ProperName);
                using (RegistryKey iconKey = progKey.CreateSubKey("DefaultIcon"))
                {
                    iconKey.SetValue("", IconPath + "," + IconIndex);
                }
                foreach (KeyValuePair<string, string> command in m_Commands)
                {
                    using (RegistryKey commandKey = progKey.CreateSubKey("shell\\" + command.Key + "\\command"))
                    {
                        commandKey.SetValue("", command.Value);
                    }
                }
            }
        }

        /// <summary>
        /// True when the extension is associated with any program.
        /// </summary>
        public bool Exists()
        {
            return !string.IsNullOrEmpty(CurrentAssociation());
        }

        /// <summary>
        /// The ProgID the extension is associated with now, or null.
        /// </summary>
        public string CurrentAssociation()
        {
            using (RegistryKey extKey = Registry.ClassesRoot.OpenSubKey(ExtensionKey))
            {
                return extKey == null ? null : extKey.GetValue("") as string;
            }
        }
    }
}
