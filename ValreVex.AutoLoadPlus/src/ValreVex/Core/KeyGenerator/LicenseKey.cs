using System;
using System.Text;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace ValreVex.Core.KeyGenerator
{
    /// <summary>
    /// This class represents a key for software licensing.
    /// </summary>
    public static class LicenseKey
    {
        /// <summary>
        /// The key is 8 bytes. Bytes 0-3 are the seed XOR the product code, and bytes 4-7 are the
        /// first four bytes of the SHA-1 of the unmodified seed, both in BitConverter byte order.
        /// </summary>
        const int KeyLength = 8;
        /// <summary>
        /// This is the character count without hyphens. It is also the offset between the two
        /// characters that can encode one nibble.
        /// </summary>
        const int KeyStringLength = (KeyLength * 2);
        const int SeedLength = 4;
        const int HashLength = 4;

        #region Static Fields
        private static Random s_random = new Random();

        // All possible characters
        private static readonly string[] s_chars = new string[]
        {
            "0","1","2","3","4","5","6","7","8","9","A","B","C","E","F","G",
            "H","J","K","L","M","N","P","R","S","T","U","V","W","X","Y","Z"
        };

        // Key String Cache
        private static Dictionary<string, byte[]> s_keyCache = new Dictionary<string, byte[]>();
        private static object s_keyCacheLock = new object();

        // Product Code Lookup
        public enum ProductCode
        {
            // Product Codes
            Invalid = 0x00000,

            CustomViewComponents = 0x03E8,

            ArcPlusSdk = 0x07D0,
            AutoPilotPlus = 0x0BB8,
            WatchbandServer = 0x0FA0,

            Arc16 = 0x1388,
            Gsc = 0x1770,
            ArcPlusVersion3 = 0x1B58,
            ArcSolo = 0x1F40,
            SnmpAsManager = 0x2328,
            ArcPlusCaptures = 0x2710,
            Archer = 0x2AF8,
            SnmpAsAgent = 0x2EE0,
            ArcSoloTemperatureSensors = 0x3A98
        };
        #endregion

        #region Public Methods
        public static string CreateKey(ProductCode product)
        {
            // Random.Next never returns a negative value, so generated seeds are always 0 or
            // above.
            return CreateKey(product, s_random.Next());
        }

        public static LicenseKey.ProductCode GetProduct(int seed, string key)
        {
            // Enum.GetValues returns values in ascending order, so Invalid (0) is tried first. A
            // match on it returns the same value as no match at all.
            foreach (ProductCode pc in (ProductCode[])Enum.GetValues(typeof(ProductCode)))
            {
                if (LicenseKey.CheckKey(pc, key, seed))
                {
                    return pc;
                }
            }
            return LicenseKey.ProductCode.Invalid;
        }

        public static string CreateKey(ProductCode product, int seed)
        {
            using (SHA1CryptoServiceProvider sha = new SHA1CryptoServiceProvider())
            {
                // Generate raw key
                var temp = BitConverter.GetBytes(seed);
                // The hash must be taken before the seed is mixed with the product code. IsValid
                // undoes the XOR and then hashes the result.
                var hash = sha.ComputeHash(temp);

                seed ^= (int)product;
                temp = BitConverter.GetBytes(seed);
                byte[] key = new byte[KeyLength];
                Buffer.BlockCopy(temp, 0, key, 0, 4);
                Buffer.BlockCopy(hash, 0, key, 0 + 4, 4);

                return GetKeyString(key);
            }
        }

        /// <summary>
        /// Validates the given key for the unlocking of a product.
        /// </summary>
        /// <param name="product">Product to be unlocked</param>
        /// <param name="key">Key to be validated</param>
        /// <returns>Whether or not the key unlocks the product.</returns>
        public static bool CheckKey(ProductCode product, string key)
        {
            return LicenseKey.IsValid(product, key);
        }

        /// <summary>
        /// Validates the given key
        /// </summary>
        /// <param name="product">Product to be unlocked</param>
        /// <param name="key">Key to be validated</param>
        /// <param name="seed">Seed the key must have been created from</param>
        /// <returns>Whether or not the key unlocks the product and matches the seed.</returns>
        public static bool CheckKey(ProductCode product, string key, int seed)
        {
            // Only this overload trims whitespace, so key must not be null here. The other
            // overload rejects padded keys on length.
            key = key.Trim();
            return LicenseKey.IsValid(product, key) && LicenseKey.GetOriginalSeed(product, key) == seed;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Validates the given key for the unlocking of a product.
        /// </summary>
        /// <param name="key">Key to be validated</param>
        /// <returns>Whether or not the key unlocks the product.</returns>
        private static bool IsValid(ProductCode product, string key)
        {
            if (key == null)
                return false;

            bool ok = false;

            // Any ArgumentException raised while decoding is treated as an invalid key.
            try
            {
                key = key.Replace("-", "");
                if (key.Length == KeyStringLength)
                {
                    byte[] keyArray = GetKeyArray(key);

                    // XOR with the product code recovers the seed. A different product yields a
                    // different seed, and its hash will not match.
                    byte[] encryption = BitConverter.GetBytes(BitConverter.ToInt32(keyArray, 0) ^ (int)product);

                    // Compare hashed generated
                    using (SHA1CryptoServiceProvider sha = new SHA1CryptoServiceProvider())
                    {
                        var newhash = sha.ComputeHash(encryption);
                        int hash1 = BitConverter.ToInt32(keyArray, SeedLength);
                        int hash2 = BitConverter.ToInt32(newhash, 0);
                        ok = (hash1 == hash2);
                    }
                }
            }
            catch (ArgumentException) { }

            return ok;
        }

        private static int GetOriginalSeed(ProductCode product, string key)
        {
            // This is only reached after IsValid succeeded, so the 0 returned for a wrong length
            // is not hit from CheckKey.
            key = key.Replace("-", "");
            if (key.Length != KeyStringLength)
            {
                return 0;
            }

            return BitConverter.ToInt32(LicenseKey.GetKeyArray(key.Replace("-", "")), 0) ^ (int)product;
        }

        /// <summary>
        /// Encodes a key
        /// </summary>
        /// <param name="key">Array to encode</param>
        /// <returns>A key encoded as string</returns>
        public static string GetKeyString(byte[] key)
        {
            // Arrays of any other length encode to an empty string.
            if (key.Length != KeyLength)
            {
                return "";
            }

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < KeyLength; i++)
            {
                // The result is four groups of four characters, 19 characters in all.
                if (i > 0 && i % 2 == 0)
                {
                    sb.Append("-"); // Hyphen every 2 bytes
                }
                // decompose key so that a nibble less then (more or equal) hex 0x10 (the max value of 4 bit) is represented in the key string
                byte low = (byte)(key[i] & 0xf);
                // Low nibble first. Example: 0x3A gives the character at index 10 or 26, then the
                // one at index 3 or 19.
                byte high = (byte)(key[i] >> 4);
                sb.Append(GetChar(low));
                sb.Append(GetChar(high));
            }
            return sb.ToString();
        }

        public static byte[] GetKeyArray(string key)
        {
            lock (s_keyCacheLock)
            {
                if (s_keyCache.ContainsKey(key))
                    return s_keyCache[key];
            }

            byte[] array = new byte[KeyLength];

            // Strip out hyphens and convert to uppercase
            key = (key ?? "").Replace("-", "").ToUpper();

            if (key.Length == KeyStringLength)
            {
                for (int i = 0; i < KeyLength; i++)
                {
                    byte high = LicenseKey.GetByte(key.Substring(i * 2, 1));
                    byte low = LicenseKey.GetByte(key.Substring((i * 2) + 1, 1));
                    // The first character of each pair supplies the low four bits and the second
                    // the high four bits, which mirrors GetKeyString.
                    array[i] = (byte)(high + (low << 4));
                }
            }

            lock (s_keyCacheLock)
            {
                if (!s_keyCache.ContainsKey(key))
                {
                    s_keyCache.Add(key, array);
                }
            }

            return array;
        }

        /// <summary>
        /// Used for lookup table, to encode byte value into string representation
        /// </summary>
        /// <param name="b">Byte to lookup</param>
        /// <returns>Character to represent byte value in key</returns>
        private static string GetChar(byte b)
        {
            string c = "";
            // Each nibble is randomly shifted into the upper half of the 32-entry table. The same
            // key bytes therefore encode to many strings, all of which decode the same.
            if (s_random.Next() % 2 == 0)
                b += (byte)KeyStringLength;
            if (b >= 0 && b < s_chars.Length)
            {
                c = s_chars[b];
            }
            return c;
        }

        /// <summary>
        /// Used for lookup table, to decode string representation into byte value
        /// </summary>
        /// <param name="c">Character to lookup</param>
        /// <returns>Byte value represented in key</returns>
        private static byte GetByte(String c)
        {
            byte b = 0;
            for (int i = 0; i < s_chars.Length; i++)
            {
                if (s_chars[i] == c)
                {
                    b = (byte)i;
                    break;
                }
            }
            // The mask folds both halves of the table back to 0-15. Characters not in the table
            // decode as 0.
            b &= 0xf;
            return b;
        }
        #endregion
    }
}
