// Stands in for DevExpress.Xpo's XPCollection<T> and XPQuery<T>: the stored objects of a class, or the objects of an
// association, loaded on first use; the collection is an IBindingList for grids.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;

namespace DevExpress.Xpo
{
    internal interface IXPAssociation
    {
        IEnumerable<XPObject> Items { get; }

        void Link(XPObject item);

        void Unlink(XPObject item);
    }

    public class XPCollection<T> : IBindingList, IEnumerable<T>, IXPAssociation
    {
        private readonly Session m_Session;
        private readonly XPObject m_Owner;
        private readonly FieldInfo m_Reference;
        private readonly List<T> m_Items = new List<T>();
        private bool m_Loaded;
        private CriteriaOperator m_Filter;

        public XPCollection()
            : this(Session.DefaultSession)
        {
        }

        public XPCollection(Session session)
        {
            m_Session = session;
        }

        internal XPCollection(XPObject owner, FieldInfo reference)
        {
            m_Session = owner.Session;
            m_Owner = owner;
            m_Reference = reference;
        }

        public event ListChangedEventHandler ListChanged;

        /// <summary>Keeps only the objects that fit; setting it loads the collection again.</summary>
        public CriteriaOperator Filter
        {
            get { return m_Filter; }
            set
            {
                m_Filter = value;
                Load();
            }
        }

        public int Count
        {
            get
            {
                EnsureLoaded();
                return m_Items.Count;
            }
        }

        public T this[int index]
        {
            get
            {
                EnsureLoaded();
                return m_Items[index];
            }
        }

        public void Load()
        {
            m_Loaded = false;
            EnsureLoaded();
            RaiseListChanged(ListChangedType.Reset, -1);
        }

        public int IndexOf(T theObject)
        {
            EnsureLoaded();
            return m_Items.IndexOf(theObject);
        }

        /// <summary>Adds the object once; in an association it also sets the object's reference to the owner.</summary>
        public int Add(T newObject)
        {
            EnsureLoaded();
            int index = m_Items.IndexOf(newObject);
            if (index < 0)
            {
                Keep(newObject);
                index = m_Items.Count - 1;
                RaiseListChanged(ListChangedType.ItemAdded, index);
            }
            XPObject item = (XPObject)(object)newObject;
            if (m_Owner != null && !ReferenceEquals(m_Reference.GetValue(item), m_Owner))
            {
                item.SetFieldValue(m_Reference, m_Owner);
            }
            return index;
        }

        /// <summary>Takes the object out; in an association it also clears the object's reference to the owner.</summary>
        public void Remove(T theObject)
        {
            EnsureLoaded();
            XPObject item = (XPObject)(object)theObject;
            ((IXPAssociation)this).Unlink(item);
            if (m_Owner != null && ReferenceEquals(m_Reference.GetValue(item), m_Owner))
            {
                item.SetFieldValue(m_Reference, null);
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            EnsureLoaded();
            return m_Items.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        IEnumerable<XPObject> IXPAssociation.Items
        {
            get
            {
                EnsureLoaded();
                return m_Items.Cast<XPObject>().ToList();
            }
        }

        void IXPAssociation.Link(XPObject item)
        {
            if (m_Loaded && !m_Items.Contains((T)(object)item))
            {
                Keep((T)(object)item);
                RaiseListChanged(ListChangedType.ItemAdded, m_Items.Count - 1);
            }
        }

        void IXPAssociation.Unlink(XPObject item)
        {
            int index = m_Items.IndexOf((T)(object)item);
            if (index >= 0)
            {
                m_Items.RemoveAt(index);
                RaiseListChanged(ListChangedType.ItemDeleted, index);
            }
        }

        /// <summary>
        /// Reads the stored objects (of the class, or those referring to the owner) into the identity map; in an
        /// association the session's unsaved objects that refer to the owner are included.
        /// </summary>
        private void EnsureLoaded()
        {
            if (m_Loaded)
            {
                return;
            }
            m_Loaded = true;
            List<XPObject> found;
            if (m_Owner == null)
            {
                found = m_Session.Load(typeof(T), null, null);
            }
            else
            {
                found = m_Owner.IsNewObject ? new List<XPObject>() : m_Session.Load(typeof(T), m_Reference.Name, m_Owner.Oid);
                found.AddRange(m_Session.Unsaved(typeof(T)));
                found.RemoveAll(o => !ReferenceEquals(m_Reference.GetValue(o), m_Owner));
                m_Items.RemoveAll(o => !ReferenceEquals(m_Reference.GetValue(o), m_Owner));
            }
            foreach (XPObject item in found)
            {
                if (!item.IsDeleted && !m_Items.Contains((T)(object)item))
                {
                    Keep((T)(object)item);
                }
            }
            if (m_Filter != null)
            {
                m_Items.RemoveAll(o => !m_Filter.Fit(o));
            }
        }

        /// <summary>Takes the object in; a change of one of its properties is reported as ItemChanged, so a grid shows it.</summary>
        private void Keep(T item)
        {
            m_Items.Add(item);
            INotifyPropertyChanged notifying = (INotifyPropertyChanged)item;
            notifying.PropertyChanged -= Item_PropertyChanged;
            notifying.PropertyChanged += Item_PropertyChanged;
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            int index = m_Items.IndexOf((T)sender);
            if (index >= 0)
            {
                RaiseListChanged(ListChangedType.ItemChanged, index);
            }
        }

        private void RaiseListChanged(ListChangedType type, int index)
        {
            ListChangedEventHandler handler = ListChanged;
            if (handler != null)
            {
                handler(this, new ListChangedEventArgs(type, index));
            }
        }

        #region IList and IBindingList for grids

        object IList.this[int index]
        {
            get { return this[index]; }
            set { throw new NotSupportedException(); }
        }

        bool IList.IsReadOnly
        {
            get { return false; }
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return this; }
        }

        int IList.Add(object value)
        {
            return Add((T)value);
        }

        bool IList.Contains(object value)
        {
            return value is T && IndexOf((T)value) >= 0;
        }

        int IList.IndexOf(object value)
        {
            return value is T ? IndexOf((T)value) : -1;
        }

        void IList.Insert(int index, object value)
        {
            Add((T)value);
        }

        void IList.Remove(object value)
        {
            Remove((T)value);
        }

        void IList.RemoveAt(int index)
        {
            Remove(this[index]);
        }

        void IList.Clear()
        {
            foreach (T item in this)
            {
                Remove(item);
            }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            EnsureLoaded();
            ((ICollection)m_Items).CopyTo(array, index);
        }

        bool IBindingList.AllowNew
        {
            get { return false; }
        }

        bool IBindingList.AllowEdit
        {
            get { return true; }
        }

        bool IBindingList.AllowRemove
        {
            get { return true; }
        }

        bool IBindingList.SupportsChangeNotification
        {
            get { return true; }
        }

        bool IBindingList.SupportsSearching
        {
            get { return false; }
        }

        bool IBindingList.SupportsSorting
        {
            // Sorting is not offered here: ApplySort and RemoveSort throw, and this collection has
            // no Sorting property, which in XPO's XPCollection orders the loaded objects.
            get { return false; }
        }

        bool IBindingList.IsSorted
        {
            get { return false; }
        }

        PropertyDescriptor IBindingList.SortProperty
        {
            get { return null; }
        }

        ListSortDirection IBindingList.SortDirection
        {
            get { return ListSortDirection.Ascending; }
        }

        object IBindingList.AddNew()
        {
            throw new NotSupportedException();
        }

        void IBindingList.AddIndex(PropertyDescriptor property)
        {
        }

        void IBindingList.RemoveIndex(PropertyDescriptor property)
        {
        }

        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            throw new NotSupportedException();
        }

        int IBindingList.Find(PropertyDescriptor property, object key)
        {
            throw new NotSupportedException();
        }

        void IBindingList.RemoveSort()
        {
            throw new NotSupportedException();
        }

        #endregion
    }

    /// <summary>The stored objects of a class, for LINQ.</summary>
    public class XPQuery<T> : IEnumerable<T>
    {
        private readonly Session m_Session;

        public XPQuery(Session session)
        {
            m_Session = session;
        }

        /// <summary>
        /// Loads every stored object of the class and enumerates them, so a LINQ query over this
        /// stub runs as LINQ to Objects in memory after the whole table is read. XPO's XPQuery is
        /// queryable and turns the query into criteria that the database evaluates.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return m_Session.Load(typeof(T), null, null).Cast<T>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
