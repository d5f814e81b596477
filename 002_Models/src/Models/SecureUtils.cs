/*
 * Builds a token from any number of values. Each value becomes a string, and null adds nothing.
 * The lowercased concatenation is folded against the UTF-16 bytes of a constant key into ten
 * running sums, which are written out as hex.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Models
{
    public static class SecureUtils
    {
        public static string GenerateSecureToken(params object[] parameters)
        {
            var sb = new StringBuilder();
            foreach (object parameter in parameters)
            {
                string parameterValue = Parser.To(parameter, string.Empty);
                sb.Append(parameterValue);
            }

            return GetHash(sb.ToString());
        }


        private static string GetHash(string id)
        {
            // Lowercasing gives the same token for inputs that differ only in letter case.
            id = id.ToLower();

            const string key = "<SECURE_TOKEN_KEY>";

            byte[] passwordBytes = Encoding.Unicode.GetBytes(key);

            // Holds one sum per key byte, each sum taken over every character of the input.
            var idValues = new long[passwordBytes.Length];

            for (int i = 0; i < passwordBytes.Length; i++)
            {
                for (int j = 0; j < id.Length; j++)
                {
                    idValues[i] += id[j] ^ passwordBytes[i];
                }
            }

            var hashValues = new long[10];
            for (var i = 0; i < hashValues.Length; i++)
            {
                hashValues[i] = i;
            }

            for (var i = 0; i < idValues.Length; i++)
            {
                // Folds key positions into ten slots: entry 13 is XOR-ed with 13 and added to slot
                // 3.
                hashValues[i % (hashValues.Length)] += idValues[i] ^ i;
            }

            // Hex
            var sb = new StringBuilder();
            for (var i = 0; i < hashValues.Length; i++)
            {
                // "x2" pads to at least two digits but does not cap the width, so the token length
                // varies with the sums.
                sb.Append(hashValues[i].ToString("x2"));

            }

            return sb.ToString();
        }

         
    }
}
