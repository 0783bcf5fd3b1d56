using System;

namespace WebMonitor
{
    /// <summary>
    /// The width of a list column, declared on a NewsColumn member and read by EnumUtility.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ColumnWidthAttribute : Attribute
    {
        public ColumnWidthAttribute(uint width)
        {
            Width = width;
        }

        public uint Width { get; private set; }
    }
}
