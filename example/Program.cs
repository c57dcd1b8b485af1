/*
 * Counts each window of k bases in the SEQUENCE argument and prints each distinct window with its
 * count. Each base becomes a 2-bit code shifted into a rolling 64-bit value. The dictionary's
 * comparer is built from a mask of the low 2k bits.
 */
using System;
using System.Collections.Generic;

namespace MerCollections
{
    /// <summary>
    /// Counts the k-mers of a DNA sequence: SEQUENCE K.
    /// </summary>
    class Program
    {
        const string bases = "ACGT";

        static void Main(string[] args)
        {
            string sequence = args[0];
            int k = int.Parse(args[1]);
            // Keeps the low 2k bits, one 2-bit code per base; for k = 3 the shift is 58, giving
            // 0x3F.
            UInt64 mask = UInt64.MaxValue >> (64 - 2 * k);
            var counts = new Dictionary<UInt64, int>(new MerEqualityComparer(mask));
            UInt64 mer = 0;
            for (int i = 0; i < sequence.Length; i++)
            {
                // Older bases pile up above the window; the masked comparer ignores them.
                mer = (mer << 2) | (UInt32)bases.IndexOf(sequence[i]);
                // Counting starts once k bases have been read.
                if (i >= k - 1)
                {
                    counts.TryGetValue(mer, out int count);
                    counts[mer] = count + 1;
                }
            }
            foreach (var pair in counts)
            {
                string text = "";
                for (int j = k - 1; j >= 0; j--)
                    text += bases[(int)(pair.Key >> (2 * j)) & 3];
                Console.WriteLine(text + " " + pair.Value);
            }
        }
    }
}
