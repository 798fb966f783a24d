/*
 * Reports an exception in up to three ways: a trace error line, an entry written through
 * Logs.Write and, unless suppressed, a DevExpress message box with the caller's message and the
 * exception message.
 */
using System;
using DevExpress.XtraEditors;
using System.Diagnostics;
using System.Windows.Forms;
using Quantify;
using System.Resources;
using Calsaria.Quantify.WinUI.Properties;
using System.Reflection;

namespace Calsaria.Quantify.WinUI.Presentations.PresentationHelpers
{
    class ErrorHandler
    {
        private static readonly System.Resources.ResourceManager m_ResourceManager = new ResourceManager("Calsaria.Quantify.WinUI.Properties.LanguageStrings", Assembly.GetExecutingAssembly());
        

        /// <summary>
        /// a_Exception must not be null, because its Message, StackTrace and InnerException are
        /// read without a check.
        /// </summary>
        public static void LogError(string a_ErrorMessage, Exception a_Exception, bool supressMsg = false)
        {
            string errorTrace = "CalsariaZenvoDex" + " " + "1.0.7.0" + " " + a_Exception;
            Trace.TraceError(errorTrace);
            // The log entry joins the version text, the caller's message, the exception message,
            // the stack trace and the inner exception with single spaces.
            Logs.Write("1.0.7.0" + " " + a_ErrorMessage + " " + a_Exception.Message + " " + a_Exception.StackTrace + " " + a_Exception.InnerException);
            
                if(!supressMsg)
                XtraMessageBox.Show(a_ErrorMessage + " : " + a_Exception.Message);
        }
    }
}
