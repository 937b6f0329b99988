/*
 * Builds and checks 16-character product license keys and the activation codes derived from them.
 * A key packs 8 bytes: a 4-byte seed XORed with the product code, then the first 4 bytes of the
 * SHA-1 of the unmasked seed. Validation reverses the XOR and recomputes the hash. An activation
 * code is an MD5-derived 8-byte value over the key text plus an install ID. GetKeyString and
 * GetKeyArray convert between bytes and the dashed text form, with two characters per byte.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

namespace ValreVex.Core.KeyGenerator
{
    internal static class LicenseKey
    {
        #region enumerations
        /// <summary>
        /// Each value is XORed into the seed, so a key only validates for the product it was made
        /// for. Invalid (0) leaves the seed unchanged.
        /// </summary>
        internal enum ProductCode : int
        {
            Invalid = 0,
            CustomViewComponents = 1000,
            ArcPlusSdk = 2000,
            AutoPilotPlus = 3000,
            WatchbandServer = 4000,
            Arc16 = 5000,
            Gsc = 6000,
            ArcPlusVersion3 = 7000,
            ArcSolo = 8000,
            SnmpAsManager = 9000,
            ArcPlusCaptures = 10000
        }
        #endregion enumerations

        #region private attributes
        /// <summary>
        /// Shared, unsynchronized source used only to choose between the two characters that can
        /// spell a nibble.
        /// </summary>
        private static Random s_random = new Random();
        /// <summary>
        /// 32 symbols. Index n and n+16 both decode to nibble n, so every nibble has two spellings.
        /// D, I, O and Q are absent.
        /// </summary>
        static string[] s_chars = { "0", "1", "2", "3", "4", "5", "6", "7",
                                    "8", "9", "A", "B", "C", "E", "F",
                                    "G", "H", "J", "K", "L", "M", "N",
                                    "P", "R", "S", "T", "U", "V", "W", "X", "Y",
                                    "Z" };
        /// <summary>
        /// Bytes in a decoded key or activation code. The first SeedLength hold the masked seed and
        /// the remaining HashLength hold the hash prefix.
        /// </summary>
        private const int KeyLength = 8;
        /// <summary>
        /// Two characters per byte, dashes excluded. GetChar also uses this as the offset into the
        /// second half of s_chars.
        /// </summary>
        private const int KeyStringLength = 16;
        private const int SeedLength = 4;
        private const int HashLength = 4;

        /// <summary>
        /// Decoded arrays keyed by the normalized (dash-free, upper-case) string. Callers get the
        /// cached instance and must not modify it.
        /// </summary>
        private static Dictionary<string, byte[]> s_keyCache = new Dictionary<string, byte[]>();
        private static object s_keyCacheLock = new Object();
        #endregion private attributes

        #region public methods

        public static string CreateKey(ProductCode product)
        {
            byte[] randomBytes = new byte[SeedLength];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(randomBytes);

            // Masking the sign bit keeps the seed non-negative, for example -5 becomes 2147483643.
            return CreateKey(product, BitConverter.ToInt32(randomBytes, 0) & Int32.MaxValue);
        }

        // Creates a standard 8 byte serial number associated with a product
        // and a random number of the same length
        public static string CreateKey(ProductCode product, Int32 seed)
        {
            using (SHA1CryptoServiceProvider SHA = new SHA1CryptoServiceProvider())
            {
                // Compute Hash from random seed
                byte[] seedBytes = BitConverter.GetBytes(seed);
                // The hash is taken before product masking, so IsValid must unmask first to
                // reproduce it.
                byte[] randHash = SHA.ComputeHash(seedBytes);

                // Example: seed 5 with ArcSolo (8000) is stored as 8005. Checking XORs 8000 back
                // to get 5.
                seed = seed ^ (Int32)product;
                seedBytes = BitConverter.GetBytes(seed);

                // Combine seed and first 4 bytes of hash
                byte[] bits = new byte[8];
                Buffer.BlockCopy(seedBytes, 0, bits, 0, SeedLength);
                Buffer.BlockCopy(randHash, 0, bits, SeedLength, HashLength);

                // Because GetChar picks characters randomly, calling this twice with the same seed
                // gives different text that decodes to the same bytes.
                return GetKeyString(bits);
            }
        }

        public static bool CheckKey(ProductCode product, string key)
        {
            return IsValid(product, key);
        }

        /// <summary>
        /// IsValid runs first, so GetOriginalSeed only sees keys that already have the right
        /// length.
        /// </summary>
        public static bool CheckKey(ProductCode product, string key, Int32 seed)
        {
            return IsValid(product, key) &&
                    GetOriginalSeed(product, key) == seed;
        }

        public static string CreateActivationCode(string key, string installID)
        {
            byte[] bits = GetActivationHash(key, installID);

            return GetKeyString(bits);
        }

        public static bool CheckActivationCode(string activationCode, string cdKey, string installID)
        {
            // A malformed code decodes to eight zero bytes and then fails the comparison below.
            byte[] codeBits = GetKeyArray(activationCode);
            byte[] codeCheckBits = GetActivationHash(cdKey, installID);

            bool valid = true;
            if (codeBits.Length == codeCheckBits.Length)
            {
                for (int i = 0; i < codeBits.Length; i++)
                {
                    if (codeBits[i] != codeCheckBits[i])
                    {
                        valid = false;
                        break;
                    }
                }
            }
            else
                valid = false;

            return valid;
        }

        #endregion public methods

        #region private methods
        // Returns an 8 byte activation code based on the license key
        // and the install id
        private static Byte[] GetActivationHash(string key, string installID)
        {
            using (MD5 md5 = MD5.Create())
            {
                // The hash covers the exact characters, so an activation code must be checked with
                // the same key spelling and dashes it was created from.
                Byte[] inputBytes = Encoding.ASCII.GetBytes(key + installID);

                // Each byte becomes the running XOR of all bytes up to it, so any change spreads
                // to every later byte.
                for (int i = 1; i < inputBytes.Length; i++)
                    inputBytes[i] = (Byte)(inputBytes[i] ^ inputBytes[i - 1]);

                Byte[] activationBytes = md5.ComputeHash(inputBytes);

                Byte[] code = new Byte[KeyLength];
                // Only the first 8 of MD5's 16 bytes are kept, so the result can be encoded by
                // GetKeyString.
                Buffer.BlockCopy(activationBytes, 0, code, 0, 8);

                return code;
            }
        }

        private static bool IsValid(ProductCode product, string key)
        {
            if (key == null)
                return false;

            bool valid = false;
            try
            {
                // Dashes are optional on input, but the remaining length must be exactly 16.
                key = key.Replace("-", "");

                if (key.Length == KeyStringLength)
                {
                    byte[] bytes = GetKeyArray(key);

                    // Recovers the original seed. Hashing it must reproduce the stored bytes 4 to
                    // 7.
                    int bytes32 = BitConverter.ToInt32(bytes, 0);
                    bytes32 = bytes32 ^ (Int32)product;

                    byte[] buff = BitConverter.GetBytes(bytes32);

                    using (SHA1CryptoServiceProvider SHA = new SHA1CryptoServiceProvider())
                    {
                        byte[] hash = SHA.ComputeHash(buff);

                        // Compares the stored hash prefix with the first 4 bytes of the fresh
                        // SHA-1 hash as a single integer.
                        Int32 bytes32_a = BitConverter.ToInt32(bytes, 4);
                        Int32 hash32 = BitConverter.ToInt32(hash, 0);

                        valid = (bytes32_a == hash32);
                    }
                }
            }
            catch (ArgumentException)
            { }

            return valid;
        }

        private static Int32 GetOriginalSeed(ProductCode product, string key)
        {
            key = key.Replace("-", "");

            // Returns 0 for a malformed key, which CheckKey with a seed only reaches after IsValid
            // has passed.
            if (key.Length != KeyStringLength)
                return 0;

            Byte[] bytes = GetKeyArray(key.Replace("-", ""));
            return BitConverter.ToInt32(bytes, 0) ^ (Int32)product;
        }

        public static string GetKeyString(byte[] key)
        {
            if (key.Length != KeyLength)
                return "";

            StringBuilder b = new StringBuilder();
            byte c;
            byte v;

            for (int i = 0; i < KeyLength; i++)
            {
                // Inserts a dash every two bytes, giving the form XXXX-XXXX-XXXX-XXXX.
                if (i > 0 && (i % 2 == 0))
                    b.Append("-");

                // The low nibble is written before the high nibble. GetKeyArray reads them in that
                // same order.
                c = (byte)(key[i] & 0x0F);
                v = (byte)(key[i] >> 4);

                b.Append(GetChar(c));
                b.Append(GetChar(v));
            }

            return b.ToString();
        }

        public static byte[] GetKeyArray(string key)
        {
            lock (s_keyCacheLock)
            {
                // Looks up the argument as passed. Entries are stored under the normalized form.
                if (s_keyCache.ContainsKey(key))
                    return s_keyCache[key];
            }

            Byte[] bytes = new Byte[KeyLength];

            // Any length other than 16 after normalizing leaves the result as all zeros.
            key = (key == null ? "" : key.Replace("-", "")).ToUpper();

            if (key.Length == KeyStringLength)
            {
                for (int i = 0; i < KeyLength; i++)
                {
                    string keyChar = key.Substring(i * 2, 1);
                    byte loByte = GetByte(keyChar);

                    byte hiByte = GetByte(key.Substring(i * 2 + 1, 1));

                    // Example: the pair "3","A" gives lo 3 and hi 10, so the byte is 3 + 160 =
                    // 163.
                    bytes[i] = (byte)(loByte + (hiByte << 4));
                }
            }

            lock (s_keyCacheLock)
            {
                if (s_keyCache.ContainsKey(key) == false)
                    s_keyCache.Add(key, bytes);
            }

            return bytes;
        }

        private static string GetChar(byte b)
        {
            string c = "";
            // With even odds, uses the alternate character from index b+16.
            if (s_random.Next() % 2 == 0)
                b += KeyStringLength;

            if (b >= 0 && b < s_chars.Length)
                c = s_chars[b];

            return c;
        }

        private static byte GetByte(string c)
        {
            Byte val = 0;
            // Unknown characters leave val at 0, so they decode as nibble 0.
            for (int i = 0; i < s_chars.Length; i++)
            {
                if (s_chars[i] == c)
                {
                    val = (byte)i;
                    break;
                }
            }

            // Folds indexes 16 to 31 back to 0 to 15, undoing GetChar's random offset.
            val = (byte)(val & 0x0F);

            return val;
        }
        #endregion private methods
    }
}
