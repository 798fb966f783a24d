// Part of the DevExpress XPO stand-in: what is stored of a persistent class (table, fields, delayed properties, associations).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;

namespace DevExpress.Xpo
{
    internal sealed class XPClassInfo
    {
        private const BindingFlags InstanceFields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private static readonly Dictionary<Type, XPClassInfo> s_Infos = new Dictionary<Type, XPClassInfo>();
        private static readonly Dictionary<Type, List<Type>> s_Subtypes = new Dictionary<Type, List<Type>>();

        public readonly Type Type;
        public readonly string Table;
        /// <summary>A column per persistent field, named as the field.</summary>
        public readonly List<FieldInfo> Fields = new List<FieldInfo>();
        /// <summary>A column per [Delayed] property, named as the property.</summary>
        public readonly List<PropertyInfo> DelayedProperties = new List<PropertyInfo>();
        /// <summary>Columns to index uniquely ([Indexed(Unique = true)]).</summary>
        public readonly List<string> UniqueColumns = new List<string>();
        private readonly Dictionary<string, FieldInfo> m_AllFields = new Dictionary<string, FieldInfo>();
        private readonly Dictionary<FieldInfo, string> m_ReferenceCollections = new Dictionary<FieldInfo, string>();

        private XPClassInfo(Type type)
        {
            Type = type;
            Table = type.Name;
            for (Type t = type; t != null && t != typeof(XPObject); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(InstanceFields))
                {
                    if (m_AllFields.ContainsKey(field.Name))
                    {
                        continue;
                    }
                    m_AllFields[field.Name] = field;
                    // Columns come from the declared instance fields, private ones included, and
                    // each column takes the field's name. XPO instead maps public properties and
                    // public fields under the member's name, and maps private fields only when
                    // they are marked [Persistent].
                    if (!field.IsNotSerialized && IsStorable(field.FieldType))
                    {
                        Fields.Add(field);
                    }
                }
            }
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (property.IsDefined(typeof(DelayedAttribute), true))
                {
                    DelayedProperties.Add(property);
                }
                IndexedAttribute indexed = (IndexedAttribute)Attribute.GetCustomAttribute(property, typeof(IndexedAttribute));
                FieldInfo indexedField = FieldOfProperty(property);
                if (indexed != null && indexed.Unique && indexedField != null)
                {
                    UniqueColumns.Add(indexedField.Name);
                }
                AssociationAttribute association = (AssociationAttribute)Attribute.GetCustomAttribute(property, typeof(AssociationAttribute));
                FieldInfo referenceField = FieldOfProperty(property);
                if (association != null && referenceField != null && typeof(XPObject).IsAssignableFrom(property.PropertyType))
                {
                    PropertyInfo collection = property.PropertyType.GetProperties().FirstOrDefault(p =>
                        p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(XPCollection<>)
                        && HasAssociation(p, association.Name));
                    if (collection != null)
                    {
                        m_ReferenceCollections[referenceField] = collection.Name;
                    }
                }
            }
        }

        public static XPClassInfo Get(Type type)
        {
            lock (s_Infos)
            {
                XPClassInfo info;
                if (!s_Infos.TryGetValue(type, out info))
                {
                    info = new XPClassInfo(type);
                    s_Infos[type] = info;
                }
                return info;
            }
        }

        public static bool IsPersistent(Type type)
        {
            return type.IsClass && !type.IsAbstract && !type.ContainsGenericParameters
                && type != typeof(XPObject) && typeof(XPObject).IsAssignableFrom(type);
        }

        /// <summary>The persistent classes of the type's assembly that are the type or derive from it.</summary>
        public static List<Type> PersistentTypesOf(Type type)
        {
            lock (s_Subtypes)
            {
                List<Type> types;
                if (!s_Subtypes.TryGetValue(type, out types))
                {
                    types = type.Assembly.GetTypes().Where(t => IsPersistent(t) && type.IsAssignableFrom(t)).ToList();
                    s_Subtypes[type] = types;
                }
                return types;
            }
        }

        public FieldInfo GetField(string name)
        {
            FieldInfo field;
            if (!m_AllFields.TryGetValue(name, out field))
            {
                throw new ArgumentException(string.Format("{0} has no field {1}.", Type.Name, name));
            }
            return field;
        }

        /// <summary>The collection property of the referenced class that holds this reference's owner, or null.</summary>
        public string CollectionOfReference(FieldInfo field)
        {
            string name;
            m_ReferenceCollections.TryGetValue(field, out name);
            return name;
        }

        /// <summary>The reference field of the element class that points back to the owner of an association collection.</summary>
        public static FieldInfo BackReferenceField(Type ownerType, string collectionProperty, Type elementType)
        {
            PropertyInfo collection = ownerType.GetProperty(collectionProperty, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            AssociationAttribute association = collection == null ? null
                : (AssociationAttribute)Attribute.GetCustomAttribute(collection, typeof(AssociationAttribute));
            if (association == null)
            {
                throw new InvalidOperationException(string.Format("{0}.{1} is not an association collection.", ownerType.Name, collectionProperty));
            }
            PropertyInfo reference = elementType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(p => HasAssociation(p, association.Name) && p.PropertyType.IsAssignableFrom(ownerType));
            FieldInfo field = reference == null ? null : Get(elementType).FieldOfProperty(reference);
            if (field == null)
            {
                throw new InvalidOperationException(string.Format("{0} has no reference for the association {1}.", elementType.Name, association.Name));
            }
            return field;
        }

        private static bool HasAssociation(PropertyInfo property, string name)
        {
            AssociationAttribute association = (AssociationAttribute)Attribute.GetCustomAttribute(property, typeof(AssociationAttribute));
            return association != null && association.Name == name;
        }

        /// <summary>The field behind a property: m_&lt;Name&gt;, else the one field of the property's type.</summary>
        private FieldInfo FieldOfProperty(PropertyInfo property)
        {
            FieldInfo field;
            if (m_AllFields.TryGetValue("m_" + property.Name, out field))
            {
                return field;
            }
            List<FieldInfo> candidates = m_AllFields.Values.Where(f => f.FieldType == property.PropertyType).ToList();
            return candidates.Count == 1 ? candidates[0] : null;
        }

        public static bool IsStorable(Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                || t == typeof(byte[]) || t == typeof(Color) || typeof(XPObject).IsAssignableFrom(t);
        }

        public static string ColumnType(Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t == typeof(double) || t == typeof(float))
            {
                return "REAL";
            }
            if (t == typeof(string) || t == typeof(decimal))
            {
                return "TEXT";
            }
            if (t == typeof(byte[]))
            {
                return "BLOB";
            }
            return "INTEGER";
        }
    }
}
