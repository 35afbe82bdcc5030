/*
 * Reads custom attributes on enum members to get display aliases, filter strings and an ignore
 * marker, and lists an enum's values without the ignored ones. Each lookup finds the member by
 * name. When the value matches no named member, such as an out-of-range or combined value, the
 * attributes are read from the enum type itself instead. GetCollection goes through the object
 * overload of Ignorable to drop values whose member carries IgnoreAttribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FenveLia.FA9600.Enums;

namespace EventEditor.Core.Utility
{
    /// <summary><see langword="Enum"/>型の拡張メソッド集。</summary>
    public static class EnumUtility
    {
        /// <summary>
        /// <see cref="IAliasAttribute"/>が存在する項目から指定されたインデックスの名前を返します。<br/>
        /// 名前が<see langword="null"/>または<see cref="string.Empty"/>の時は、通常の Enum に
        /// 対して行われるToString("G")を行います。これはExtendedのみを使用して特殊な表示を行いたいときに使用します。
        /// <see cref="IAliasAttribute"/>が存在しない項目に対して処理を行った場合、通常のEnum同様に表示名の投入はスキップされます。
        /// </summary>
        /// <param name="value"><see langword="Enum"/>型をインスタンス化したもの。</param>
        /// <param name="index"><see cref="IAliasAttribute"/>が所持する<see langword="Names"/>要素のインデックスです。</param>
        public static string GetAlias(this Enum value, uint index = 0)
        {
            var target = value.GetType();
            var name = Enum.GetName(target, value);
            var attribute = name == null ? target.GetCustomAttributes(typeof(IAliasAttribute), false) as IAliasAttribute[]
                : target.GetField(name).GetCustomAttributes(typeof(IAliasAttribute), false) as IAliasAttribute[];

            // Falls back to ToString("G") when no attribute is found, the index is past the end of
            // Names, or the chosen alias is null, empty or whitespace. For example, with Names of
            // length 2 and index 2, the plain member name is returned.
            if (attribute != null && attribute.Length > 0 && attribute[0].Names.Length > index)
            {
                var alias = attribute[0].Names[index];
                return string.IsNullOrWhiteSpace(alias)
                    ? value.ToString("G")
                    : alias;
            }
            return value.ToString("G");
        }
        
        public static string[] GetFilters(this Enum value)
        {
            var target = value.GetType();
            var name = Enum.GetName(target, value);
            var attribute = name == null ? target.GetCustomAttributes(typeof(IFilterAttribute), false) as IFilterAttribute[]
                : target.GetField(name).GetCustomAttributes(typeof(IFilterAttribute), false) as IFilterAttribute[];

            // Only the first attribute's Filters are used, and an empty array rather than null is
            // returned when none is found.
            return attribute != null && attribute.Length > 0 ? attribute[0].Filters : new string[] { };
        }

        /// <summary>
        /// <see cref="Enum"/>の値が<see cref="IgnoreAttribute"/>を保持しているかを返します。
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>指定した<see cref="Enum"/>の値が保持していれば<see langword="true"/></returns>
        public static bool Ignorable(this Enum value)
        {
            var target = value.GetType();
            var name = Enum.GetName(target, value);
            // Finding any IgnoreAttribute is enough to make the value ignorable; its contents are
            // not examined.
            var attribute = name == null ? target.GetCustomAttribute(typeof(IgnoreAttribute)) as IIgnoreAttribute
                : target.GetField(name).GetCustomAttribute(typeof(IgnoreAttribute)) as IIgnoreAttribute;

            return attribute != null;
        }

        /// <summary>
        /// Lets the LINQ query call Ignorable on a T constrained only to struct. A value that is
        /// not an enum always counts as not ignorable.
        /// </summary>
        private static bool Ignorable(this object value) => value is Enum v && Ignorable(v);

        /// <summary>指定した<see cref="Enum"/>から<see cref="IgnoreAttribute"/>をもつ項目をのぞいた一覧を返します。</summary>
        /// <typeparam name="T">指定した<see cref="Enum"/>の型。</typeparam>
        /// <returns>順列が保持する<see cref="Enum"/>。</returns>
        public static IEnumerable<T> GetCollection<T>() where T : struct => from T i in Enum.GetValues(typeof(T)) where i.Ignorable() is false select i; 
    }
}
