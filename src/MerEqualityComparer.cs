/*
 * Compares and hashes 64-bit values by only the bits the mask keeps, so values that differ only
 * outside it count as equal and hash alike. The hash mixes the high and low 32-bit halves in turn.
 */
using System;
using System.Collections.Generic;

namespace MerCollections
{
    public class MerEqualityComparer : IEqualityComparer<UInt64>
    {
        const UInt64 positiveInt32Mask = 0x7fffffff;

        UInt64 mask;

        public MerEqualityComparer(UInt64 mask)
        {
            this.mask = mask;
        }

        public bool Equals(UInt64 x, UInt64 y)
        {
            return ((x & mask) == (y & mask));
        }

        public int GetHashCode(UInt64 mer)
        {
            // Clearing bit 31 keeps the result non-negative: 0x80000001 becomes 1.
            return (int)(this.HashMer(mer) & positiveInt32Mask);
        }

        public UInt32 HashMer(UInt64 data)
        {
            UInt32 m;
            // Masking here matches Equals, so equal values give equal hashes.
            data = data & mask;

            const UInt32 m2 = 0x5bd1e995;
            UInt32 h = 0xc58f1a7b ^ 8;

            m = (UInt32)(data >> 32);
            m *= m2;
            m ^= m >> 24;
            m *= m2;

            h *= m2;
            h ^= m;

            m = (UInt32)(data & 0xFFFFFFFF);
            m *= m2;
            m ^= m >> 24;
            m *= m2;

            h *= m2;
            h ^= m;
            h = h ^ (h >> 13);
            h *= m2;
            h = h ^ (h >> 15);
            return h;
        }
    }
}
