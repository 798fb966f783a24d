using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calsaria.Quantify.WinUI.Controls
{
    public class HotKeyEventArgs : EventArgs
    {
        public HotKeyEventArgs(string hotKey)
        {
            HotKey = hotKey;
        }

        /// <summary>
        /// The key as registered, e.g. "Escape" or "Control+Oemplus".
        /// </summary>
        public string HotKey { get; private set; }
    }

    /// <summary>
    /// Catches registered key combinations before any control of its form sees them, but only while
    /// that form is the active one. A key is named by its Keys value with the modifiers in front,
    /// joined by "+": "Control+D0", "Shift+Delete", "Right".
    /// </summary>
    public class HotKey : Control, IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        private readonly List<string> m_Keys = new List<string>();
        private bool m_Filtering;

        public event EventHandler<HotKeyEventArgs> HotKeyPressed;

        /// <summary>
        /// It has nothing to show, so it stays hidden wherever the form places it.
        /// </summary>
        public HotKey()
        {
            Visible = false;
        }

        public void AddHotKey(string hotKey)
        {
            if (!m_Keys.Contains(hotKey))
                m_Keys.Add(hotKey);
            if (!m_Filtering)
            {
                System.Windows.Forms.Application.AddMessageFilter(this);
                m_Filtering = true;
            }
        }

        public void RemoveAllKeys()
        {
            m_Keys.Clear();
            if (m_Filtering)
            {
                System.Windows.Forms.Application.RemoveMessageFilter(this);
                m_Filtering = false;
            }
        }

        private static string GetKeyName(Keys keyData)
        {
            string name = (keyData & Keys.KeyCode).ToString();
            if ((keyData & Keys.Alt) == Keys.Alt)
                name = "Alt+" + name;
            if ((keyData & Keys.Shift) == Keys.Shift)
                name = "Shift+" + name;
            if ((keyData & Keys.Control) == Keys.Control)
                name = "Control+" + name;
            return name;
        }

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
                return false;

            // Keys go to the focused window, so a key meant for this form targets one of its
            // controls; while another form is active its keys target that form.
            Form form = FindForm();
            Control target = Control.FromChildHandle(m.HWnd);
            if (form == null || target == null || (target.FindForm() ?? target) != form)
                return false;

            string name = GetKeyName((Keys)(m.WParam.ToInt64() & 0xFFFF) | Control.ModifierKeys);
            if (!m_Keys.Contains(name))
                return false;

            EventHandler<HotKeyEventArgs> handler = HotKeyPressed;
            if (handler != null)
                handler(this, new HotKeyEventArgs(name));
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                RemoveAllKeys();
            base.Dispose(disposing);
        }
    }
}
