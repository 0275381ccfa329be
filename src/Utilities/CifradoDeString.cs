using System.Security.Cryptography;
using System.Text;

namespace DrariLix.Utilities
{
    public static class CifradoDeString
    {
        /// <summary>
        /// MD5 of the UTF-8 bytes of the text, as 32 lower-case hex characters.
        /// </summary>
        public static string GetMD5(string texto)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(texto ?? string.Empty));
                var sb = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
