/*
 * Reads attributes attached to enum members through reflection: a column width, or a description
 * that falls back to the member name.
 */
namespace WebMonitor.Utility
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using WebMonitor;

    public class EnumUtility
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static uint GetEnumColumnWidth(Enum value)
        {
            // The member is found by its ToString name. A value with no single defined name, such
            // as an undefined number or a flags combination, yields no field, and
            // GetCustomAttributes then throws NullReferenceException.
            FieldInfo field = value.GetType().GetField(value.ToString());
            ColumnWidthAttribute[] customAttributes = (ColumnWidthAttribute[]) field.GetCustomAttributes(typeof(ColumnWidthAttribute), false);
            if (customAttributes.Length <= 0)
            {
                // A member without ColumnWidthAttribute gets width 0; when attributes exist, only
                // the first is used.
                return uint.MinValue;
            }
            return customAttributes[0].Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetEnumDescription(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            DescriptionAttribute[] customAttributes = (DescriptionAttribute[]) field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (customAttributes.Length <= 0)
            {
                return value.ToString();
            }
            return customAttributes[0].Description;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetEnumDescription(Type value, string name)
        {
            // GetField matches public field names case-sensitively, so name must be the exact
            // member name.
            FieldInfo field = value.GetField(name);
            DescriptionAttribute[] customAttributes = (DescriptionAttribute[]) field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (customAttributes.Length <= 0)
            {
                return name;
            }
            return customAttributes[0].Description;
        }
    }
}
