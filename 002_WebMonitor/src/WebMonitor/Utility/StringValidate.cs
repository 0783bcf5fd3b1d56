using System.Text.RegularExpressions;

namespace WebMonitor.Utility
{
    public static class StringValidate
    {
        /// <summary>
        /// True when the text is one or more digits (the form of the ids kept in node names).
        /// </summary>
        public static bool IsNumber(string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^\d+$");
        }

        /// <summary>
        /// The content as the news editor shows it: null becomes empty, surrounding blank space is
        /// dropped.
        /// </summary>
        public static string GetContentSummary(string content)
        {
            return (content ?? string.Empty).Trim();
        }

        /// <summary>
        /// The text as a DataView RowFilter LIKE pattern matches it: quotes doubled, wildcards
        /// bracketed.
        /// </summary>
        public static string LikePattern(string text)
        {
            return text.Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]").Replace("'", "''");
        }
    }
}
