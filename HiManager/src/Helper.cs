using System;
using System.Security.Cryptography;
using System.Text;

namespace Hi_Manager
{
    public static class Helper
    {
        /// <summary>
        /// Derives the UUID a unit of the given product carries. Bytes 10-15 of the UUID (its node
        /// part, which names the unit) are kept; bytes 0-9 are replaced by the first ten bytes of
        /// the SHA-1 hash of those six bytes followed by the product string in UTF-8.
        /// </summary>
        public static Guid GetAmtUuid(Guid uuid, string product)
        {
            byte[] bytes = uuid.ToByteArray();
            byte[] text = Encoding.UTF8.GetBytes(product);
            byte[] data = new byte[6 + text.Length];
            Array.Copy(bytes, 10, data, 0, 6);
            text.CopyTo(data, 6);
            using (SHA1 sha = SHA1.Create())
            {
                Array.Copy(sha.ComputeHash(data), 0, bytes, 0, 10);
            }
            return new Guid(bytes);
        }
    }
}
