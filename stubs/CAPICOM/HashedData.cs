// Stand-in for the CAPICOM COM library (capicom.dll, Windows only), written from its callers in
// this repository: hashing of strings (their UTF-16 bytes, as CAPICOM hashes them), and Base64.
using System;
using System.Security.Cryptography;
using System.Text;

namespace CAPICOM
{
    public class HashedData
    {
        private HashAlgorithm m_Hash;

        public CAPICOM_HASH_ALGORITHM Algorithm { get; set; }

        /// <summary>Adds the string to the data hashed; Value ends the hash.</summary>
        public void Hash(string newVal)
        {
            if (m_Hash == null)
                m_Hash = SHA1.Create();
            byte[] bytes = Encoding.Unicode.GetBytes(newVal ?? "");
            m_Hash.TransformBlock(bytes, 0, bytes.Length, null, 0);
        }

        /// <summary>The hash as upper-case hexadecimal.</summary>
        public string Value
        {
            get
            {
                if (m_Hash == null)
                    throw new InvalidOperationException("Nothing has been hashed.");
                m_Hash.TransformFinalBlock(new byte[0], 0, 0);
                string value = BitConverter.ToString(m_Hash.Hash).Replace("-", "");
                m_Hash = null;
                return value;
            }
        }
    }

    public class HashedDataClass : HashedData
    {
    }

    public class UtilitiesClass
    {
        public string Base64Encode(string SrcString)
        {
            return Convert.ToBase64String(Encoding.Unicode.GetBytes(SrcString));
        }

        public string Base64Decode(string EncodedString)
        {
            return Encoding.Unicode.GetString(Convert.FromBase64String(EncodedString));
        }
    }
}
