using System.Security.Cryptography;
using System.Text;

namespace Inspector.Module
{
    public class SHA256Hash
    {
        public string Encryption(string password)
        {
            SHA256Managed sha256 = new SHA256Managed();

            // ASCII encoding turns each non-ASCII character into '?' before hashing.
            byte[] sha256Bytes = sha256.ComputeHash(Encoding.ASCII.GetBytes(password));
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
