/*
 * Measures and trims strings by a display width where non-ASCII characters count as two units and
 * the rest as one. GetLength derives the width from an ASCII encoding. GetSubStr counts characters
 * above 0xFF directly and cuts the string at the given width.
 */
namespace WebMonitor.Common
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Text;
    using WebMonitor.Utility;

    public static class stringlib
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetLength(this string str)
        {
            if (str.Length == 0)
            {
                return 0;
            }
            ASCIIEncoding encoding = new ASCIIEncoding();
            int num = 0;
            // ASCIIEncoding replaces each character it cannot represent with '?' (0x3F), so those
            // bytes count twice. For "ab中" the bytes are a, b, ? and the width is 1 + 1 + 2 = 4. A
            // literal question mark also counts as two.
            byte[] bytes = encoding.GetBytes(str);
            foreach (byte num3 in bytes)
            {
                if (num3 == 0x3f)
                {
                    num += 2;
                }
                else
                {
                    num++;
                }
            }
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetSubStr(this string str, int limitLength)
        {
            string str2 = string.Empty;
            int byteCount = Encoding.Default.GetByteCount(str);
            int length = str.Length;
            int num3 = 0;
            int num4 = 0;
            // Strings that fit are returned whole. Otherwise the loop keeps a character that lands
            // exactly on limitLength and drops one that passes it. For "中文字" with limit 3 the
            // running widths are 2 then 4, so num4 is 1 and the result is "中".
            if (byteCount > limitLength)
            {
                for (int i = 0; i < length; i++)
                {
                    if (Convert.ToInt32(str.ToCharArray()[i]) > 0xff)
                    {
                        num3 += 2;
                    }
                    else
                    {
                        num3++;
                    }
                    if (num3 > limitLength)
                    {
                        num4 = i;
                        break;
                    }
                    if (num3 == limitLength)
                    {
                        num4 = i + 1;
                        break;
                    }
                }
                str2 = str.Substring(0, num4);
            }
            else
            {
                str2 = str;
            }
            return str2;
        }
    }
}
