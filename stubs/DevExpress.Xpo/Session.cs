// Stands in for DevExpress.Xpo's Session and UnitOfWork: an identity map over the SQLite data layer.
// A Session writes each Save and Delete at once; a UnitOfWork keeps its changes until CommitChanges.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;

namespace DevExpress.Xpo
{
    public class Session : IDisposable
    {
        private static readonly object s_DefaultLock = new object();
        private static Session s_DefaultSession;
        [ThreadStatic]
        internal static bool s_Materializing;

        private readonly IDataLayer m_DataLayer;
        private readonly Dictionary<Type, Dictionary<int, XPObject>> m_Identity = new Dictionary<Type, Dictionary<int, XPObject>>();
        private readonly HashSet<XPObject> m_New = new HashSet<XPObject>();
        private readonly HashSet<XPObject> m_Changed = new HashSet<XPObject>();
        private readonly HashSet<XPObject> m_Saving = new HashSet<XPObject>();
        private readonly Dictionary<XPObject, int> m_Inserted = new Dictionary<XPObject, int>();
        private readonly Dictionary<XPObject, object[]> m_Written = new Dictionary<XPObject, object[]>();
        private int m_Depth;

        internal Session(IDataLayer dataLayer)
        {
            m_DataLayer = dataLayer;
        }

        /// <summary>
        /// The session on XpoDefault.DataLayer; a new data layer gets a new default session (as after a restart).
        /// </summary>
        public static Session DefaultSession
        {
            get
            {
                lock (s_DefaultLock)
                {
                    if (s_DefaultSession == null || s_DefaultSession.m_DataLayer != XpoDefault.DataLayer)
                    {
                        s_DefaultSession = new Session(XpoDefault.DataLayer);
                    }
                    return s_DefaultSession;
                }
            }
        }

        internal SQLiteDataLayer Layer
        {
            get
            {
                if (m_DataLayer == null)
                {
                    throw new InvalidOperationException("No data layer: set XpoDefault.DataLayer from XpoDefault.GetDataLayer first.");
                }
                return (SQLiteDataLayer)m_DataLayer;
            }
        }

        /// <summary>Creates the tables (and missing columns) of the persistent classes of the assemblies.</summary>
        public void UpdateSchema(params Assembly[] assemblies)
        {
            foreach (Type type in assemblies.SelectMany(a => a.GetTypes()).Where(XPClassInfo.IsPersistent))
            {
                Layer.EnsureTable(XPClassInfo.Get(type));
            }
        }

        public T FindObject<T>(CriteriaOperator criteria)
        {
            // Reads every stored row of T and its persistent subclasses and tests the criteria on
            // each object in memory, whereas XPO turns the criteria into a database query. New
            // objects not yet saved are not tested here.
            return Load(typeof(T), null, null).Where(o => criteria == null || criteria.Fit(o)).Cast<T>().FirstOrDefault();
        }

        public XPQuery<T> Query<T>()
        {
            return new XPQuery<T>(this);
        }

        public void Save(ICollection objects)
        {
            List<XPObject> list = objects.Cast<XPObject>().ToList();
            InTransaction(() => list.ForEach(o => o.Save()));
        }

        public void Delete(object theObject)
        {
            ((XPObject)theObject).Delete();
        }

        public void Delete(ICollection objects)
        {
            List<XPObject> list = objects.Cast<XPObject>().ToList();
            InTransaction(() => list.ForEach(o => o.Delete()));
        }

        /// <summary>The objects that the current transaction saves when it is committed: a Session writes at once, so none.</summary>
        public virtual ICollection GetObjectsToSave()
        {
            return new List<XPObject>();
        }

        /// <summary>Rows are deleted at once, so nothing is left to purge.</summary>
        public void PurgeDeletedObjects()
        {
        }

        public void Dispose()
        {
            OnDisposing();
        }

        internal virtual void OnDisposing()
        {
        }

        internal virtual void SaveObject(XPObject theObject)
        {
            InTransaction(() => SaveGraph(theObject));
        }

        internal virtual void DeleteObject(XPObject theObject)
        {
            InTransaction(() => DeleteNow(theObject));
        }

        internal void RegisterNew(XPObject theObject)
        {
            lock (m_New)
            {
                m_New.Add(theObject);
            }
        }

        internal void MarkChanged(XPObject theObject)
        {
            lock (m_New)
            {
                if (!theObject.IsNewObject && !theObject.IsDeleted)
                {
                    m_Changed.Add(theObject);
                }
            }
        }

        /// <summary>The not yet saved objects of a type (with the new and changed ones an association collection looks at).</summary>
        internal List<XPObject> Unsaved(Type type)
        {
            lock (m_New)
            {
                return m_New.Concat(m_Changed).Where(type.IsInstanceOfType).ToList();
            }
        }

        /// <summary>Stored objects of the type and its subclasses, all or those whose column equals the value.</summary>
        internal List<XPObject> Load(Type type, string column, object value)
        {
            List<XPObject> result = new List<XPObject>();
            lock (Layer.SyncRoot)
            {
                foreach (Type persistentType in XPClassInfo.PersistentTypesOf(type))
                {
                    XPClassInfo info = XPClassInfo.Get(persistentType);
                    foreach (Dictionary<string, object> row in Layer.Select(info, column, value))
                    {
                        result.Add(Materialize(info, row));
                    }
                }
            }
            return result;
        }

        internal XPObject GetObjectByKey(Type type, int oid)
        {
            XPObject found = Lookup(type, oid);
            return found ?? Load(type, "Oid", oid).FirstOrDefault();
        }

        internal object LoadDelayed(XPObject theObject, string property, Type type)
        {
            lock (Layer.SyncRoot)
            {
                return SQLiteDataLayer.FromDb(Layer.SelectValue(XPClassInfo.Get(theObject.GetType()), property, theObject.Oid), type);
            }
        }

        /// <summary>Runs the action in one transaction; a failure rolls back and leaves the inserted objects new again.</summary>
        internal void InTransaction(Action action)
        {
            lock (Layer.SyncRoot)
            {
                bool outer = m_Depth++ == 0;
                bool done = false;
                Layer.Begin();
                try
                {
                    action();
                    done = true;
                }
                finally
                {
                    m_Depth--;
                    Layer.End(done);
                    if (outer)
                    {
                        if (!done)
                        {
                            foreach (KeyValuePair<XPObject, object[]> written in m_Written)
                            {
                                written.Key.StoredValues = written.Value;
                            }
                            foreach (KeyValuePair<XPObject, int> inserted in m_Inserted)
                            {
                                Unregister(inserted.Key);
                                inserted.Key.SetNew(inserted.Value);
                                RegisterNew(inserted.Key);
                            }
                        }
                        m_Written.Clear();
                        m_Inserted.Clear();
                        m_Saving.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the object, first the unsaved objects it references, then the new objects of its association collections.
        /// </summary>
        internal void SaveGraph(XPObject theObject)
        {
            if (theObject.Session != this)
            {
                theObject.Session.SaveObject(theObject);
                return;
            }
            if (theObject.IsDeleted || !m_Saving.Add(theObject))
            {
                return;
            }
            XPClassInfo info = XPClassInfo.Get(theObject.GetType());
            if (theObject.IsNewObject)
            {
                int oldOid = theObject.Oid;
                theObject.SetStored(Layer.Insert(info, oldOid));
                m_Inserted[theObject] = oldOid;
                lock (m_New)
                {
                    m_New.Remove(theObject);
                }
                Register(theObject);
            }
            theObject.RaiseSaving();
            List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
            object[] stored = theObject.StoredValues;
            object[] current = new object[info.Fields.Count];
            for (int i = 0; i < current.Length; i++)
            {
                current[i] = info.Fields[i].GetValue(theObject);
                XPObject reference = current[i] as XPObject;
                if (reference != null && reference.IsNewObject)
                {
                    SaveGraph(reference);
                }
                if (stored == null || !Equals(stored[i], current[i]))
                {
                    values.Add(new KeyValuePair<string, object>(info.Fields[i].Name, current[i]));
                }
            }
            values.AddRange(theObject.TakeChangedDelayed());
            Layer.Update(info, theObject.Oid, values);
            m_Written[theObject] = stored;
            theObject.StoredValues = current;
            lock (m_New)
            {
                m_Changed.Remove(theObject);
            }
            foreach (XPObject item in theObject.CollectionItems())
            {
                if (item.IsNewObject)
                {
                    SaveGraph(item);
                }
            }
            theObject.RaiseSaved();
        }

        internal void DeleteNow(XPObject theObject)
        {
            if (theObject.IsDeleted)
            {
                return;
            }
            if (!theObject.IsNewObject)
            {
                // The row is removed at once. In XPO, an XPObject uses deferred deletion by
                // default, so its row only gets GCRecord set until PurgeDeletedObjects removes it.
                Layer.Delete(XPClassInfo.Get(theObject.GetType()), theObject.Oid);
                Unregister(theObject);
            }
            lock (m_New)
            {
                m_New.Remove(theObject);
                m_Changed.Remove(theObject);
            }
            theObject.MarkDeleted();
        }

        private XPObject Materialize(XPClassInfo info, Dictionary<string, object> row)
        {
            int oid = Convert.ToInt32(row["Oid"]);
            XPObject theObject = Lookup(info.Type, oid);
            if (theObject != null)
            {
                return theObject;
            }
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            ConstructorInfo constructor = info.Type.GetConstructor(flags, null, new[] { typeof(Session) }, null);
            s_Materializing = true;
            try
            {
                theObject = constructor != null ? (XPObject)constructor.Invoke(new object[] { this })
                    : (XPObject)Activator.CreateInstance(info.Type, true);
            }
            finally
            {
                s_Materializing = false;
            }
            theObject.SetLoaded(this, oid);
            Register(theObject);
            foreach (FieldInfo field in info.Fields)
            {
                object value = row[field.Name];
                if (value is DBNull)
                {
                    if (!field.FieldType.IsValueType || Nullable.GetUnderlyingType(field.FieldType) != null)
                    {
                        field.SetValue(theObject, null);
                    }
                }
                else if (typeof(XPObject).IsAssignableFrom(field.FieldType))
                {
                    field.SetValue(theObject, GetObjectByKey(field.FieldType, Convert.ToInt32(value)));
                }
                else
                {
                    field.SetValue(theObject, SQLiteDataLayer.FromDb(value, field.FieldType));
                }
            }
            theObject.StoredValues = info.Fields.Select(f => f.GetValue(theObject)).ToArray();
            theObject.EndLoading();
            return theObject;
        }

        private XPObject Lookup(Type type, int oid)
        {
            Dictionary<int, XPObject> map;
            XPObject found = null;
            if (m_Identity.TryGetValue(type, out map))
            {
                map.TryGetValue(oid, out found);
            }
            return found;
        }

        private void Register(XPObject theObject)
        {
            Dictionary<int, XPObject> map;
            if (!m_Identity.TryGetValue(theObject.GetType(), out map))
            {
                map = new Dictionary<int, XPObject>();
                m_Identity[theObject.GetType()] = map;
            }
            map[theObject.Oid] = theObject;
        }

        private void Unregister(XPObject theObject)
        {
            Dictionary<int, XPObject> map;
            if (m_Identity.TryGetValue(theObject.GetType(), out map))
            {
                map.Remove(theObject.Oid);
            }
        }
    }

    public class UnitOfWork : Session
    {
        private readonly List<XPObject> m_ToSave = new List<XPObject>();
        private readonly List<XPObject> m_ToDelete = new List<XPObject>();

        public UnitOfWork()
            : base(XpoDefault.DataLayer)
        {
        }

        /// <summary>Writes the new, changed, saved and deleted objects of this unit in one transaction.</summary>
        public void CommitChanges()
        {
            List<XPObject> toSave = GetObjectsToSave().Cast<XPObject>().ToList();
            List<XPObject> toDelete = m_ToDelete.ToList();
            m_ToSave.Clear();
            m_ToDelete.Clear();
            InTransaction(() =>
            {
                toSave.ForEach(SaveGraph);
                toDelete.ForEach(DeleteNow);
            });
        }

        /// <summary>The new and changed objects of this unit and those saved in it, until CommitChanges.</summary>
        public override ICollection GetObjectsToSave()
        {
            return Unsaved(typeof(XPObject)).Concat(m_ToSave).Distinct().ToList();
        }

        internal override void SaveObject(XPObject theObject)
        {
            if (!m_ToSave.Contains(theObject))
            {
                m_ToSave.Add(theObject);
            }
        }

        internal override void DeleteObject(XPObject theObject)
        {
            m_ToSave.Remove(theObject);
            if (!m_ToDelete.Contains(theObject))
            {
                m_ToDelete.Add(theObject);
            }
        }

        /// <summary>Changes not committed are dropped.</summary>
        internal override void OnDisposing()
        {
            m_ToSave.Clear();
            m_ToDelete.Clear();
        }
    }
}
