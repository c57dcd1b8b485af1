/*
 * Checks that MerEqualityComparer ignores bits above its 16-bit mask and that GetHashCode stays
 * non-negative.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace MerCollections
{
    public class MerEqualityComparerTests
    {
        const UInt64 mask = 0xFFFF;

        [Fact]
        public void DictionaryKeysCompareOnlyMaskedBits()
        {
            var table = new Dictionary<UInt64, int>(new MerEqualityComparer(mask));
            table[0x1234] = 1;
            // This key differs from 0x1234 only above the mask, so it overwrites that entry
            // instead of adding one.
            table[0xFF1234] = 2;
            table[0x1235] = 3;
            Assert.Equal(2, table.Count);
            Assert.Equal(2, table[0x1234]);
        }

        [Fact]
        public void HashMerFollowsMaskAndGetHashCodeIsNeverNegative()
        {
            var comparer = new MerEqualityComparer(mask);
            Assert.Equal(comparer.HashMer(0x1234), comparer.HashMer(0xFF1234));
            Assert.NotEqual(comparer.HashMer(0x1234), comparer.HashMer(0x1235));
            bool topBitSeen = false;
            for (UInt64 mer = 0; mer < 64; mer++)
            {
                // Some hash of 0 to 63 must set the top bit, so the non-negative check below tests
                // GetHashCode on such a hash.
                topBitSeen |= comparer.HashMer(mer) >= 0x80000000;
                Assert.True(comparer.GetHashCode(mer) >= 0);
            }
            Assert.True(topBitSeen);
        }
    }
}
