/*
 * Shared persistent base for project explorer levels such as the workspace. It stores name,
 * description, ruler settings, four X/Y factors and unit settings. Each setter writes through
 * SetMemberValue and then raises OnChanged with the property name, so bound views refresh.
 * UseParentUnit tells child lookups whether to defer to the next level up, and DoNotUseParentUnit
 * is its read-only inverse.
 */
using DevExpress.Xpo;
using System.Drawing;
using Calsaria.Quantify.Framework;

namespace Quantify.Framework.Domain
{
    public class QProjectExplorerBaseItem : QXpoPersistent
    {
        protected string m_Name;
        protected string m_Description;
        protected Unit m_UnitValue;
        protected double m_UnitFactor;
        protected bool m_UseParentUnit;
        protected double m_FirstXFactor;
        protected double m_FirstYFactor;
        protected double m_SecondXFactor;
        protected double m_SecondYFactor;
        protected bool m_IsSetRuler;
        protected int m_RulerWidth;
        /// <summary>
        /// The colour is stored as a packed ARGB integer because a plain int persists directly;
        /// RulerColor converts to and from it.
        /// </summary>
        protected int m_RulerColor;

        public QProjectExplorerBaseItem(Session session)
            : base(session)
        {}
        public bool IsSetRuler
        {
            get { return m_IsSetRuler; }
            set
            {
                SetMemberValue("m_IsSetRuler", value);
                OnChanged("IsSetRuler");
            }
        }
        public double FirstXFactor
        {
            get { return m_FirstXFactor; }
            set
            {
                SetMemberValue("m_FirstXFactor", value);
                OnChanged("FirstXFactor");
            }
        }
        public double FirstYFactor
        {
            get { return m_FirstYFactor; }
            set
            {
                SetMemberValue("m_FirstYFactor", value);
                OnChanged("FirstYFactor");
            }
        }
        public double SecondXFactor
        {
            get { return m_SecondXFactor; }
            set
            {
                SetMemberValue("m_SecondXFactor", value);
                OnChanged("SecondXFactor");
            }
        }
        public double SecondYFactor
        {
            get { return m_SecondYFactor; }
            set
            {
                SetMemberValue("m_SecondYFactor", value);
                OnChanged("SecondYFactor");
            }
        }
        
        public int RulerARGBColor
        {
            get { return m_RulerColor; }
            set
            {
                SetMemberValue("m_RulerColor", value);
                OnChanged("RulerARGBColor");
            }
        }

        public Color RulerColor
        {
            // Round trip through Color.ToArgb, for example Color.Red is stored as -65536
            // (0xFFFF0000).
            get { return Color.FromArgb(RulerARGBColor); }
            set { RulerARGBColor = value.ToArgb(); }
        }
        public int RulerWidth
        {
            get { return m_RulerWidth; }
            set
            {
                SetMemberValue("m_RulerWidth", value);
                OnChanged("RulerWidth");
            }
        }
        public string Name
        {
            get { return m_Name; }
            set
            {
                SetMemberValue("m_Name", value);
                OnChanged("Name");
            }
        }
        public string Description
        {
            get { return m_Description; }
            set
            {
                SetMemberValue("m_Description", value);
                OnChanged("Description");
            }
        }
        public Unit UnitValue
        {
            get { return m_UnitValue; }
            set
            {
                SetMemberValue("m_UnitValue", value);
                OnChanged("UnitValue");
            }
        }
        
        public double UnitFactor
        {
            get { return m_UnitFactor; }
            set
            {
                SetMemberValue("m_UnitFactor", value);
                OnChanged("UnitFactor");
            }
        }

        public bool UseParentUnit
        {
            get { return m_UseParentUnit; }
            set
            {
                // Two notifications are raised because DoNotUseParentUnit is derived from this
                // value and has no setter of its own.
                SetMemberValue("m_UseParentUnit", value);
                OnChanged("UseParentUnit");
                OnChanged("DoNotUseParentUnit");
            }
        }

        /// <summary>
        /// Inverse of UseParentUnit, read by QImage's unit resolution when walking up the
        /// hierarchy.
        /// </summary>
        public bool DoNotUseParentUnit
        {
            get { return !UseParentUnit; }
           
        }
        
    }
}
