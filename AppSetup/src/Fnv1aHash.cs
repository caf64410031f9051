/*
 * Computes a 32-bit FNV-1a hash over a string's characters, returning 0 for null and the offset
 * basis for an empty string.
 */
using System;

namespace App.Setup
{
    internal sealed class Fnv1aHash
    {

        internal static uint ComputeHash(String value)
        {
            uint hash = 0U;
            if (value != null)
            {
                hash = 2166136261U;
                int i = 0;
                while (i < value.Length)
                {
                    // XORs in each whole 16-bit char, then multiplies by the FNV prime, relying on
                    // 32-bit wraparound.
                    hash = ((uint)value[i] ^ hash) * 16777619U;
                    ++i;
                }
            }

            return hash;
        }
    }
}
