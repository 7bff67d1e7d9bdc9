// Stand-in for SQLiteNetExtensions' attributes (the package is not served here). A foreign key is
// an indexed column; a relationship property is no column of its own (sqlite-net ignores it), and
// carries the cascade that the WithChildren reads and writes follow.
using System;
using SQLite;

namespace SQLiteNetExtensions.Attributes
{
    [Flags]
    public enum CascadeOperation
    {
        CascadeRead = 1,
        CascadeInsert = 2,
        CascadeDelete = 4,
        All = CascadeRead | CascadeInsert | CascadeDelete
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ForeignKeyAttribute : IndexedAttribute
    {
        public ForeignKeyAttribute(Type foreignType) { ForeignType = foreignType; }

        public Type ForeignType { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public abstract class RelationshipAttribute : IgnoreAttribute
    {
        protected RelationshipAttribute(string foreignKey) { ForeignKey = foreignKey; }

        /// <summary>The key property that links the two records; found by type when null.</summary>
        public string ForeignKey { get; }
        public CascadeOperation CascadeOperations { get; set; }
    }

    /// <summary>foreignKey names the key on the children (inverse key).</summary>
    public class OneToManyAttribute : RelationshipAttribute
    {
        public OneToManyAttribute(string inverseForeignKey = null) : base(inverseForeignKey) { }
    }

    /// <summary>foreignKey names the key on this record.</summary>
    public class OneToOneAttribute : RelationshipAttribute
    {
        public OneToOneAttribute(string foreignKey = null) : base(foreignKey) { }
    }
}

// Named only in usings so far.
namespace SQLiteNetExtensions.Extensions
{
    internal static class EspacioNombres { }
}
