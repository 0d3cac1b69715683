using System;
using System.Collections;
using System.Security.Cryptography;

namespace OnePad
{
    /// <summary>
    /// Shuffles a list with random numbers from the cryptographic provider, since the grids are
    /// one-time pads and System.Random is predictable.
    /// </summary>
    public class Scrambler
    {
        /// <summary>
        /// Fisher-Yates shuffle in place: every order of the list is equally likely.
        /// </summary>
        public void Shuffle(ArrayList list)
        {
            using (RNGCryptoServiceProvider rnd = new RNGCryptoServiceProvider())
            {
                for (int i = list.Count - 1; i > 0; i--)
                {
                    int j = NextBelow(rnd, i + 1);
                    object swap = list[i];
                    list[i] = list[j];
                    list[j] = swap;
                }
            }
        }

        /// <summary>
        /// A number from 0 to bound - 1. Draws that fall in the incomplete last block of 2^32 are
        /// thrown away, so no number is more likely than another.
        /// </summary>
        private static int NextBelow(RNGCryptoServiceProvider rnd, int bound)
        {
            byte[] randomInt = new byte[4];
            ulong range = 1UL << 32;
            ulong limit = range - range % (ulong)bound;
            ulong value;
            do
            {
                rnd.GetBytes(randomInt);
                value = BitConverter.ToUInt32(randomInt, 0);
            }
            while (value >= limit);
            return (int)(value % (ulong)bound);
        }
    }
}
