using System.Collections.Generic;

namespace DrariLix.Helpers
{
    public static class StringHelper
    {
        /// <summary>
        /// Cuts the text into consecutive pieces of at most maxLength characters. Always returns
        /// at least one element ("" for empty or null text).
        /// </summary>
        public static string[] SplitByLength(string text, int maxLength)
        {
            if (string.IsNullOrEmpty(text) || maxLength <= 0)
            {
                return new[] { text ?? string.Empty };
            }

            var pieces = new List<string>();
            for (int i = 0; i < text.Length; i += maxLength)
            {
                pieces.Add(text.Substring(i, System.Math.Min(maxLength, text.Length - i)));
            }
            return pieces.ToArray();
        }
    }
}
