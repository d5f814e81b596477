/*
 * Keeps a value of T only as text XOR-ed with a per-instance random key: each write converts it
 * with Parser, scrambles it and stores it in a freshly chosen random slot of a 20-entry array, and
 * each read unscrambles the current slot and parses it back into T.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;

namespace Assets.Plugins.Secure
{
    public class Secure<T>
    {
        private const int ValuesCount = 20;
        /// <summary>
        /// Drawn once per instance; because each XOR result is cast to char, only its low 16 bits
        /// change the text.
        /// </summary>
        private readonly int secureKey;
        private readonly string[] values;
        private static readonly System.Random RandomGenerator = new System.Random((int)DateTime.Now.Ticks);

        private int currentIndex;

        /// <summary>
        ///     Default constructor.
        /// </summary>
        /// <param name="value">Value.</param>
        public Secure([Optional] T value)
        {
            this.secureKey = Secure<T>.RandomGenerator.Next();

            this.values = new string[Secure<T>.ValuesCount];

            // The slot is picked before storing so that the getter, which reads currentIndex,
            // finds this value.
            UpdateIndex();
            this.values[currentIndex] = this.EncryptDecrypt(value);
        }

        public T Value
        {
            get
            {
                // Parse value to needed type and returns it
                return Parser.To(EncryptDecryptString(this.values[currentIndex]), default(T));
            }

            set
            {
                UpdateIndex();
                this.values[currentIndex] = this.EncryptDecrypt(value);
            }
        }

        private string EncryptDecrypt(T value)
        {
            // Convert value to string
            string text = Parser.To(value, string.Empty);

            return EncryptDecryptString(text);
        }

        private string EncryptDecryptString(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                var arr = new StringBuilder(text);
                var builder = new StringBuilder(text.Length);

                for (int i = 0; i < text.Length; i++)
                {
                    char ch = arr[i];
                    // XOR is its own inverse, so this one method both encodes and decodes: with
                    // low key bits 0x0003, 'A' (0x41) becomes 0x42, and a second pass turns it
                    // back into 0x41.
                    ch = (char)(ch ^ secureKey);
                    builder.Append(ch);
                }

                return builder.ToString();
            }

            return text;
        }

        private void UpdateIndex()
        {
            // The upper bound is exclusive, so the index is always 0 to 19.
            this.currentIndex = Secure<T>.RandomGenerator.Next(0, values.Length);
        }
    }
}
