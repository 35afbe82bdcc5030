using System;

namespace FenveLia.FA9600.Enums
{
    /// <summary>Gives an enum member its display labels.</summary>
    public interface IAliasAttribute
    {
        /// <summary>The labels; index 0 is the one a menu shows.</summary>
        string[] Names { get; }
    }

    /// <summary>Marks an enum member that no menu offers.</summary>
    public interface IIgnoreAttribute
    {
    }

    /// <summary>Gives an enum member the filters that decide in which menus it is offered.</summary>
    public interface IFilterAttribute
    {
        string[] Filters { get; }
    }

    /// <summary>Display labels of an enum member.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Enum)]
    public sealed class AliasAttribute : Attribute, IAliasAttribute
    {
        public AliasAttribute(params string[] names)
        {
            Names = names;
        }

        public string[] Names { get; }
    }

    /// <summary>Leaves an enum member out of every menu.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Enum)]
    public sealed class IgnoreAttribute : Attribute, IIgnoreAttribute
    {
    }

    /// <summary>Filters of an enum member.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Enum)]
    public sealed class FilterAttribute : Attribute, IFilterAttribute
    {
        public FilterAttribute(params string[] filters)
        {
            Filters = filters;
        }

        public string[] Filters { get; }
    }
}
