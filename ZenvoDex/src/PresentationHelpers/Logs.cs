/*
 * Rebuilds the folder path on every call, creates the folder if missing, then appends; both happen
 * under one process-wide lock so concurrent writers in this process don't interleave lines.
 */
using System;
using System.IO;

namespace Calsaria.Quantify.WinUI.Presentations.PresentationHelpers
{
    /// <summary>
    /// Appends time-stamped lines to ZenvoDex.log in the program's data folder
    /// (%LOCALAPPDATA%\&lt;CompanyName&gt;\&lt;ProductName&gt;, as Program uses).
    /// </summary>
    static class Logs
    {
        private static readonly object m_Lock = new object();

        public static void Write(string message)
        {
            // Path.GetFileName keeps only the last segment of the company name, so separators in
            // it add no extra folder levels.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                Path.GetFileName(System.Windows.Forms.Application.CompanyName), System.Windows.Forms.Application.ProductName);
            lock (m_Lock)
            {
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, "ZenvoDex.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
        }
    }
}
