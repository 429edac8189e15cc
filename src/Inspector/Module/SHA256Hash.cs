using System.Security.Cryptography;
using System.Text;

namespace Inspector.Module
{
    public class SHA256Hash
    {
        public string Encryption(string password)
        {
            SHA256Managed sha256 = new SHA256Managed();

            // UTF-8 keeps every character apart and gives the same bytes as ASCII for ASCII text.
            byte[] sha256Bytes = sha256.ComputeHash(Encoding.UTF8.GetBytes(password));
            StringBuilder stringBuilder = new StringBuilder();

            foreach (byte b in sha256Bytes)
            {
                // Produces 64 lowercase hex characters, two per byte of the 32-byte digest.
                stringBuilder.AppendFormat("{0:x2}", b);
            }
            return stringBuilder.ToString();
        }
    }
}
