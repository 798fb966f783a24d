// Stand-in for DevExpress.XtraEditors.DXErrorProvider (validation provider and error provider) on a Windows Forms ErrorProvider; written from its callers in ZenvoDex.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical }
    /// <summary>
    /// DevExpress's ConditionOperator also has comparisons such as Between, Greater, Less and
    /// Contains, but this stub has only these seven members.
    /// </summary>
    public enum ConditionOperator { None, Equals, NotEquals, IsBlank, IsNotBlank, AnyOf, NotAnyOf }

    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; } = "";
        public ErrorType ErrorType { get; set; } = ErrorType.Default;

        public abstract bool Validate(Control control, object value);
    }

    /// <summary>A rule comparing the control's value with Value1 or the Values list.</summary>
    public class ConditionValidationRule : ValidationRuleBase
    {
        public ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }
        public ArrayList Values { get; } = new ArrayList();
        public bool CaseSensitive { get; set; }

        public override bool Validate(Control control, object value)
        {
            switch (ConditionOperator)
            {
                case ConditionOperator.Equals:
                    return Same(value, Value1);
                case ConditionOperator.NotEquals:
                    return !Same(value, Value1);
                case ConditionOperator.IsBlank:
                    return IsBlank(value);
                case ConditionOperator.IsNotBlank:
                    return !IsBlank(value);
                case ConditionOperator.AnyOf:
                    return AnyOf(value);
                case ConditionOperator.NotAnyOf:
                    return !AnyOf(value);
                default:
                    return true;
            }
        }

        static bool IsBlank(object value)
        {
            return value == null || value == DBNull.Value || Convert.ToString(value).Trim().Length == 0;
        }

        bool AnyOf(object value)
        {
            foreach (object v in Values)
                if (Same(value, v))
                    return true;
            return false;
        }

        bool Same(object a, object b)
        {
            if (a is string || b is string)
                return string.Equals(Convert.ToString(a), Convert.ToString(b), CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
            return Equals(a, b);
        }
    }

    /// <summary>Shows error icons next to controls.</summary>
    public class DXErrorProvider : Component, ISupportInitialize
    {
        readonly ErrorProvider m_provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container?.Add(this); }

        public ContainerControl ContainerControl { get { return m_provider.ContainerControl; } set { m_provider.ContainerControl = value; } }
        public bool HasErrors { get; private set; }

        public void SetError(Control control, string errorText) { SetError(control, errorText, ErrorType.Default); }

        /// <summary>As DevExpress, the icon shows inside the editor, so it takes no room beside it.</summary>
        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            // The errorType argument is ignored, so every error gets the one ErrorProvider icon,
            // where DevExpress shows a different icon for Information, Warning and Critical.
            m_provider.SetIconPadding(control, -m_provider.Icon.Width - 2);
            m_provider.SetError(control, errorText ?? "");
            if (!string.IsNullOrEmpty(errorText))
                HasErrors = true;
        }

        public string GetError(Control control) { return m_provider.GetError(control); }

        public void ClearErrors()
        {
            m_provider.Clear();
            HasErrors = false;
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_provider.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Checks each control's rule on Validate and marks the controls that fail.</summary>
    public class DXValidationProvider : Component, ISupportInitialize
    {
        readonly Dictionary<Control, ValidationRuleBase> m_rules = new Dictionary<Control, ValidationRuleBase>();
        readonly List<Control> m_order = new List<Control>();
        readonly List<Control> m_invalid = new List<Control>();
        readonly ErrorProvider m_provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public DXValidationProvider() { }
        public DXValidationProvider(IContainer container) { container?.Add(this); }

        public bool ValidateHiddenControls { get; set; } = true;

        public void SetValidationRule(Control control, ValidationRuleBase rule)
        {
            if (!m_rules.ContainsKey(control))
                m_order.Add(control);
            m_rules[control] = rule;
            if (rule == null)
            {
                m_rules.Remove(control);
                m_order.Remove(control);
            }
        }

        public ValidationRuleBase GetValidationRule(Control control)
        {
            ValidationRuleBase rule;
            return m_rules.TryGetValue(control, out rule) ? rule : null;
        }

        /// <summary>Checks every control's rule; false when one fails.</summary>
        public bool Validate()
        {
            bool valid = true;
            foreach (Control control in m_order)
                valid &= Validate(control);
            return valid;
        }

        public bool Validate(Control control)
        {
            ValidationRuleBase rule = GetValidationRule(control);
            if (rule == null || (!ValidateHiddenControls && !control.Visible))
            {
                RemoveControlError(control);
                return true;
            }
            object value = control is BaseEdit ? ((BaseEdit)control).EditValue : control.Text;
            if (rule.Validate(control, value))
            {
                RemoveControlError(control);
                return true;
            }
            if (!m_invalid.Contains(control))
                m_invalid.Add(control);
            // The rule's ErrorType is not used, so a failed control always gets the plain
            // ErrorProvider icon rather than the DevExpress icon for that error type.
            m_provider.SetError(control, string.IsNullOrEmpty(rule.ErrorText) ? " " : rule.ErrorText);
            if (control is BaseEdit)
                ((BaseEdit)control).ErrorText = rule.ErrorText;
            return false;
        }

        public IList<Control> GetInvalidControls() { return m_invalid.AsReadOnly(); }

        public void RemoveControlError(Control control)
        {
            m_invalid.Remove(control);
            m_provider.SetError(control, "");
            if (control is BaseEdit)
                ((BaseEdit)control).ErrorText = "";
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_provider.Dispose();
            base.Dispose(disposing);
        }
    }
}
