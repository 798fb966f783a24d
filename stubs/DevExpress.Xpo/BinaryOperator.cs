// Stands in for DevExpress.Data.Filtering: a criterion comparing one property of an object with a value.
using System;
using System.Reflection;

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// This stub has only Equal and NotEqual; DevExpress's BinaryOperatorType also has ordering
    /// comparisons such as Greater, Less, GreaterOrEqual and LessOrEqual.
    /// </summary>
    public enum BinaryOperatorType
    {
        Equal,
        NotEqual
    }

    /// <summary>
    /// A criterion the stand-in evaluates on the objects themselves.
    /// </summary>
    public abstract class CriteriaOperator
    {
        internal abstract bool Fit(object item);
    }

    public class BinaryOperator : CriteriaOperator
    {
        private readonly string m_PropertyName;
        private readonly object m_Value;
        private readonly BinaryOperatorType m_OperatorType;

        public BinaryOperator(string propertyName, object value)
            : this(propertyName, value, BinaryOperatorType.Equal)
        {
        }

        public BinaryOperator(string propertyName, object value, BinaryOperatorType type)
        {
            m_PropertyName = propertyName;
            m_Value = value;
            m_OperatorType = type;
        }

        internal override bool Fit(object item)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            PropertyInfo property = item.GetType().GetProperty(m_PropertyName, flags);
            if (property == null)
            {
                throw new ArgumentException(string.Format("{0} has no property {1}.", item.GetType().Name, m_PropertyName));
            }
            bool equal = AreEqual(property.GetValue(item, null), m_Value);
            return m_OperatorType == BinaryOperatorType.Equal ? equal : !equal;
        }

        private static bool AreEqual(object left, object right)
        {
            if (left == null || right == null)
            {
                return left == null && right == null;
            }
            if (IsNumber(left) && IsNumber(right))
            {
                return Convert.ToDecimal(left) == Convert.ToDecimal(right);
            }
            return left.Equals(right);
        }

        private static bool IsNumber(object value)
        {
            return value is Enum || (value is IConvertible && !(value is string) && !(value is bool)
                && !(value is char) && !(value is DateTime));
        }
    }
}
