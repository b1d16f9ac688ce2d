// Stand-in for SQLiteNetExtensions' attributes (2.x API): OneToMany, ManyToOne, ForeignKey and CascadeOperation.
using System;
using SQLite;

namespace SQLiteNetExtensions.Attributes
{
    [Flags]
    public enum CascadeOperation
    {
        None = 0,
        CascadeRead = 1 << 1,
        CascadeInsert = 1 << 2,
        CascadeDelete = 1 << 3,
        All = CascadeRead | CascadeInsert | CascadeDelete
    }

    /// <summary>
    /// A relationship property is no column, so it derives from IgnoreAttribute and sqlite-net
    /// leaves it out of the table.
    /// </summary>
    public abstract class RelationshipAttribute : IgnoreAttribute
    {
        /// <summary>Name of the property on the other side that points back to this object.</summary>
        public string InverseProperty { get; set; }
        public CascadeOperation CascadeOperations { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class OneToManyAttribute : RelationshipAttribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class ManyToOneAttribute : RelationshipAttribute { }

    /// <summary>A foreign key column is indexed, so it derives from IndexedAttribute.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ForeignKeyAttribute : IndexedAttribute
    {
        public ForeignKeyAttribute(Type foreignType)
        {
            ForeignType = foreignType;
        }

        public Type ForeignType { get; }
    }
}
