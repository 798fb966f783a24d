// Stands in for CefSharp.WinForms (CefSettings, ChromiumWebBrowser): a plain control that runs the page's scripts in Jint and shows the page's text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jint;

namespace CefSharp.WinForms
{
    public class CefSettings
    {
        public bool MultiThreadedMessageLoop { get; set; }
    }

    /// <summary>
    /// A browser is a program of its own; this control stands in for it. It reads the page at the
    /// address (a file: address), runs the page's inline scripts in a JavaScript engine with a
    /// document whose getElementById gives the page's elements that have an id (with their style),
    /// and shows the page's text, leaving out elements whose style.display is "none". Scripts given
    /// by src are not loaded: there is no network.
    /// </summary>
    public class ChromiumWebBrowser : Control
    {
        private static readonly Regex m_Scripts = new Regex(@"<script\b([^>]*)>(.*?)</script>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        private static readonly Regex m_Styles = new Regex(@"<style\b[^>]*>.*?</style>|<head\b[^>]*>.*?</head>|<!--.*?-->", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        private static readonly Regex m_ElementsWithId = new Regex(@"<(\w+)\b[^>]*\bid\s*=\s*[""']([^""']+)[""'][^>]*>", RegexOptions.IgnoreCase);
        private static readonly Regex m_Display = new Regex(@"\bstyle\s*=\s*[""'][^""']*display\s*:\s*(\w+)", RegexOptions.IgnoreCase);
        private static readonly Regex m_Breaks = new Regex(@"<br\s*/?>|</(p|div|h\d|li|tr|title)>", RegexOptions.IgnoreCase);
        private static readonly Regex m_Tags = new Regex(@"<[^>]*>");

        private readonly Engine m_Engine = new Engine();
        private readonly List<string> m_Ids = new List<string>();
        private string m_Html = string.Empty;
        private string m_Text = string.Empty;

        public ChromiumWebBrowser(string address)
        {
            BackColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            string path = new Uri(address).LocalPath;
            if (!File.Exists(path))
            {
                m_Text = "This page can't be found: " + address;
                return;
            }
            m_Html = File.ReadAllText(path);
            m_Engine.Execute(DocumentScript());
            foreach (Match script in m_Scripts.Matches(m_Html))
            {
                if (script.Groups[1].Value.IndexOf("src", StringComparison.OrdinalIgnoreCase) < 0)
                {
                    Run(script.Groups[2].Value);
                }
            }
            UpdateText();
        }

        /// <summary>
        /// Runs the script in the page, as the browser's script calls do, and answers with its
        /// value. The answer is there at once.
        /// </summary>
        public Task<JavascriptResponse> EvaluateScriptAsync(string script)
        {
            JavascriptResponse response = new JavascriptResponse();
            response.Result = Run(script);
            UpdateText();
            return Task.FromResult(response);
        }

        private object Run(string script)
        {
            try
            {
                return m_Engine.Evaluate(script).ToObject();
            }
            catch (Exception)
            {
                // A script error stops that script only, as in a browser; the caller gets null.
                return null;
            }
        }

        /// <summary>
        /// The page's document: its elements with an id, each with its tag name and style.
        /// </summary>
        private string DocumentScript()
        {
            StringBuilder elements = new StringBuilder();
            foreach (Match element in m_ElementsWithId.Matches(m_Html))
            {
                string id = element.Groups[2].Value;
                Match display = m_Display.Match(element.Value);
                m_Ids.Add(id);
                elements.AppendFormat("{0}: {{ id: {0}, tagName: {1}, style: {{ display: {2} }} }},", Quote(id), Quote(element.Groups[1].Value.ToUpperInvariant()),
                    Quote(display.Success ? display.Groups[1].Value : string.Empty));
            }
            return "var document = { elements: {" + elements + "}, getElementById: function (id) { return this.elements.hasOwnProperty(id) ? this.elements[id] : null; } };"
                + "var window = this;";
        }

        private static string Quote(string value)
        {
            return "'" + value.Replace("\\", "\\\\").Replace("'", "\\'") + "'";
        }

        /// <summary>
        /// The page's text without its head, scripts, styles and hidden elements, a line per block.
        /// </summary>
        private void UpdateText()
        {
            if (m_Html.Length == 0)
            {
                return;
            }
            string html = m_Styles.Replace(m_Scripts.Replace(m_Html, string.Empty), string.Empty);
            foreach (string id in m_Ids)
            {
                if (Run("document.getElementById(" + Quote(id) + ").style.display") as string == "none")
                {
                    html = Regex.Replace(html, @"<(\w+)\b[^>]*\bid\s*=\s*[""']" + Regex.Escape(id) + @"[""'][^>]*>.*?</\1>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
                }
            }
            StringBuilder text = new StringBuilder();
            foreach (string line in WebUtility.HtmlDecode(m_Tags.Replace(m_Breaks.Replace(html, "\n"), " ")).Split('\n'))
            {
                string words = Regex.Replace(line, @"\s+", " ").Trim();
                if (words.Length > 0)
                {
                    text.AppendLine(words);
                }
            }
            m_Text = text.ToString();
            Invalidate();
        }

        /// <summary>
        /// The text the control shows.
        /// </summary>
        public override string Text
        {
            get { return m_Text; }
            set { }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle area = ClientRectangle;
            area.Inflate(-10, -10);
            TextRenderer.DrawText(e.Graphics, m_Text, Font, area, ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.Left | TextFormatFlags.Top);
        }
    }
}
