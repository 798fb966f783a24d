// Stands in for DevExpress.Xpo's mapping attributes: Association, Delayed, Size and Indexed.
using System;

namespace DevExpress.Xpo
{
    /// <summary>Ties a collection property to the reference property of the same name on the other class.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class AssociationAttribute : Attribute
    {
        public AssociationAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>The property's column is read only when the property is first read.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class DelayedAttribute : Attribute
    {
    }

    /// <summary>Column size; SQLite text columns have no size limit, so nothing is enforced.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class SizeAttribute : Attribute
    {
        public SizeAttribute(int size)
        {
            Size = size;
        }

        public int Size { get; private set; }
    }

    /// <summary>An index on the property's column; Unique makes it a unique index.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class IndexedAttribute : Attribute
    {
        public bool Unique { get; set; }
    }
}
