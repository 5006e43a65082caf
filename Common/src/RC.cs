/*
 * Deciphers RC4 data. Decrypt first mixes a 256-byte state with the key, then XORs each data byte
 * with a keystream byte drawn from that state, and reads the bytes as UTF-8. The state is built
 * anew on each call, so the shared Instance holds nothing between calls.
 */
using System.Text;

namespace Common
{
    /// <summary>The RC4 stream cipher.</summary>
    public class RC
    {
        private static readonly RC m_Instance = new RC();

        public static RC Instance
        {
            get { return m_Instance; }
        }

        /// <summary>Deciphers data with the key and gives the text (UTF-8) it holds.</summary>
        public string Decrypt(byte[] key, byte[] data)
        {
            byte[] s = new byte[256];
            for (int i = 0; i < 256; i++)
                s[i] = (byte)i;
            for (int i = 0, j = 0; i < 256; i++)
            {
                // The key repeats cyclically over the 256 steps: a 5-byte key gives bytes 0..4,
                // 0..4 and so on. The & 255 keeps j in 0..255.
                j = (j + s[i] + key[i % key.Length]) & 255;
                Swap(s, i, j);
            }
            byte[] output = new byte[data.Length];
            for (int n = 0, i = 0, j = 0; n < data.Length; n++)
            {
                i = (i + 1) & 255;
                j = (j + s[i]) & 255;
                Swap(s, i, j);
                output[n] = (byte)(data[n] ^ s[(s[i] + s[j]) & 255]);
            }
            return Encoding.UTF8.GetString(output);
        }

        private static void Swap(byte[] s, int i, int j)
        {
            byte t = s[i];
            s[i] = s[j];
            s[j] = t;
        }
    }
}
