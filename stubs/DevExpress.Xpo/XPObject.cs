// Stands in for DevExpress.Xpo's XPObject: a persistent object with an Oid key, stored field by field in its class's table.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace DevExpress.Xpo
{
    [Serializable]
    public class XPObject : INotifyPropertyChanged, IEditableObject
    {
        [NonSerialized]
        private Session m_Session;
        private int m_Oid = -1;
        [NonSerialized]
        private bool m_IsNew;
        [NonSerialized]
        private bool m_Loading;
        [NonSerialized]
        private bool m_Deleted;
        [NonSerialized]
        private Dictionary<string, object> m_Delayed;
        [NonSerialized]
        private HashSet<string> m_DelayedChanged;
        [NonSerialized]
        private Dictionary<string, IXPAssociation> m_Collections;
        [NonSerialized]
        private Dictionary<FieldInfo, object> m_EditCopy;
        [NonSerialized]
        private object[] m_StoredValues;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public XPObject()
            : this(Session.DefaultSession)
        {
        }

        public XPObject(Session session)
        {
            m_Session = session;
            m_Loading = Session.s_Materializing;
            Session.s_Materializing = false;
            m_IsNew = !m_Loading;
            if (m_IsNew)
            {
                session.RegisterNew(this);
            }
        }

        /// <summary>The key, given at the first save; it may be set before that.</summary>
        public int Oid
        {
            get { return m_Oid; }
            set { m_Oid = value; }
        }

        public Session Session
        {
            get { return m_Session; }
        }

        internal bool IsNewObject
        {
            get { return m_IsNew; }
        }

        internal bool IsDeleted
        {
            get { return m_Deleted; }
        }

        /// <summary>The persistent field values as last read or written (null while new), so a save writes only what changed.</summary>
        internal object[] StoredValues
        {
            get { return m_StoredValues; }
            set { m_StoredValues = value; }
        }

        public virtual void Save()
        {
            m_Session.SaveObject(this);
        }

        public virtual void Delete()
        {
            m_Session.DeleteObject(this);
        }

        protected object GetMemberValue(string propertyName)
        {
            return XPClassInfo.Get(GetType()).GetField(propertyName).GetValue(this);
        }

        /// <summary>
        /// Sets a field by name and marks the object changed; setting a reference of an association also moves the
        /// object between the owners' collections.
        /// </summary>
        protected void SetMemberValue(string propertyName, object newValue)
        {
            SetFieldValue(XPClassInfo.Get(GetType()).GetField(propertyName), newValue);
        }

        internal void SetFieldValue(FieldInfo field, object newValue)
        {
            XPClassInfo info = XPClassInfo.Get(GetType());
            object oldValue = field.GetValue(this);
            field.SetValue(this, newValue);
            if (m_Loading || Equals(oldValue, newValue))
            {
                return;
            }
            m_Session.MarkChanged(this);
            string collection = info.CollectionOfReference(field);
            if (collection != null)
            {
                XPObject oldOwner = oldValue as XPObject;
                XPObject newOwner = newValue as XPObject;
                if (oldOwner != null && oldOwner.CachedCollection(collection) != null)
                {
                    oldOwner.CachedCollection(collection).Unlink(this);
                }
                if (newOwner != null && newOwner.CachedCollection(collection) != null)
                {
                    newOwner.CachedCollection(collection).Link(this);
                }
            }
        }

        /// <summary>A delayed property's value, read from its column on first use.</summary>
        protected T GetDelayedPropertyValue<T>(string propertyName)
        {
            object value;
            if (m_Delayed == null)
            {
                m_Delayed = new Dictionary<string, object>();
            }
            if (!m_Delayed.TryGetValue(propertyName, out value))
            {
                value = m_IsNew || m_Deleted ? null : m_Session.LoadDelayed(this, propertyName, typeof(T));
                m_Delayed[propertyName] = value;
            }
            return value == null ? default(T) : (T)value;
        }

        protected void SetDelayedPropertyValue<T>(string propertyName, T value)
        {
            if (m_Delayed == null)
            {
                m_Delayed = new Dictionary<string, object>();
                m_DelayedChanged = new HashSet<string>();
            }
            m_Delayed[propertyName] = value;
            if (m_DelayedChanged == null)
            {
                m_DelayedChanged = new HashSet<string>();
            }
            m_DelayedChanged.Add(propertyName);
            if (!m_Loading)
            {
                m_Session.MarkChanged(this);
            }
        }

        /// <summary>The collection of an association; the same collection on each call.</summary>
        protected XPCollection<T> GetCollection<T>(string propertyName)
        {
            if (m_Collections == null)
            {
                m_Collections = new Dictionary<string, IXPAssociation>();
            }
            IXPAssociation collection;
            if (!m_Collections.TryGetValue(propertyName, out collection))
            {
                collection = new XPCollection<T>(this, XPClassInfo.BackReferenceField(GetType(), propertyName, typeof(T)));
                m_Collections[propertyName] = collection;
            }
            return (XPCollection<T>)collection;
        }

        protected void OnChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void OnSaving()
        {
        }

        protected virtual void OnSaved()
        {
        }

        public void BeginEdit()
        {
            if (m_EditCopy == null)
            {
                m_EditCopy = XPClassInfo.Get(GetType()).Fields.ToDictionary(f => f, f => f.GetValue(this));
            }
        }

        /// <summary>Ends an edit begun by BeginEdit and saves the object (in a UnitOfWork, at CommitChanges).</summary>
        public void EndEdit()
        {
            if (m_EditCopy != null)
            {
                m_EditCopy = null;
                Save();
            }
        }

        /// <summary>Puts back the field values of BeginEdit.</summary>
        public void CancelEdit()
        {
            if (m_EditCopy != null)
            {
                foreach (KeyValuePair<FieldInfo, object> field in m_EditCopy)
                {
                    field.Key.SetValue(this, field.Value);
                }
                m_EditCopy = null;
                OnChanged(string.Empty);
            }
        }

        internal void RaiseSaving()
        {
            OnSaving();
        }

        internal void RaiseSaved()
        {
            OnSaved();
        }

        internal IXPAssociation CachedCollection(string propertyName)
        {
            IXPAssociation collection = null;
            if (m_Collections != null)
            {
                m_Collections.TryGetValue(propertyName, out collection);
            }
            return collection;
        }

        internal List<XPObject> CollectionItems()
        {
            return m_Collections == null ? new List<XPObject>() : m_Collections.Values.SelectMany(c => c.Items).ToList();
        }

        internal List<KeyValuePair<string, object>> TakeChangedDelayed()
        {
            if (m_DelayedChanged == null)
            {
                return new List<KeyValuePair<string, object>>();
            }
            List<KeyValuePair<string, object>> changed = m_DelayedChanged.Select(n => new KeyValuePair<string, object>(n, m_Delayed[n])).ToList();
            m_DelayedChanged.Clear();
            return changed;
        }

        internal void SetLoaded(Session session, int oid)
        {
            m_Session = session;
            m_Oid = oid;
            m_IsNew = false;
            m_Loading = true;
        }

        internal void EndLoading()
        {
            m_Loading = false;
        }

        internal void SetStored(int oid)
        {
            m_Oid = oid;
            m_IsNew = false;
        }

        internal void SetNew(int oid)
        {
            m_Oid = oid;
            m_IsNew = true;
        }

        /// <summary>Marks the object deleted and takes it out of its owners' loaded collections.</summary>
        internal void MarkDeleted()
        {
            m_Deleted = true;
            XPClassInfo info = XPClassInfo.Get(GetType());
            foreach (FieldInfo field in info.Fields)
            {
                string collection = info.CollectionOfReference(field);
                XPObject owner = field.GetValue(this) as XPObject;
                if (collection != null && owner != null && owner.CachedCollection(collection) != null)
                {
                    owner.CachedCollection(collection).Unlink(this);
                }
            }
        }
    }
}
