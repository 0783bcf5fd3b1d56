// Stand-in for SmartKernel.Framework.Core.SmartChineseSpell (an outside library no registry
// serves): gives the pinyin initials of Chinese text, as the keyword search stores them.
using System.Text;

namespace SmartKernel.Framework.Core
{
    public static class SmartChineseSpell
    {
        // GB2312 level-1 characters are ordered by pinyin; each initial starts at one of these codes.
        private static readonly int[] Starts = { 0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC, 0xC2E8, 0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1, 0xD7FA };
        private const string Initials = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// Each Chinese character becomes the upper-case initial of its pinyin; other characters
        /// are kept as they are. Characters outside the GB2312 level-1 set are left out.
        /// </summary>
        public static string ChineseToSpell(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            Encoding gb2312 = Encoding.GetEncoding(936);
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c < 0x80)
                {
                    sb.Append(c);
                    continue;
                }
                byte[] bytes = gb2312.GetBytes(c.ToString());
                if (bytes.Length != 2)
                {
                    continue;
                }
                int code = (bytes[0] << 8) | bytes[1];
                for (int i = 0; i < Initials.Length; i++)
                {
                    if (code >= Starts[i] && code < Starts[i + 1])
                    {
                        sb.Append(Initials[i]);
                        break;
                    }
                }
            }
            return sb.ToString();
        }
    }
}
