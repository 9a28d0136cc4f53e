using System.Runtime.CompilerServices;

namespace Zalrator.RBSW024
{
    class ByteOperations
    {
        /// <summary>
        /// Porovnání dvou polí chunk bytů v množině
        /// </summary>
        public static int ArrCmp(byte[] first, int firstIndex, byte[] second, int secondIndex, int length)
        {
            // Compares byte by byte and stops at the first difference: -1 when first's byte is
            // smaller, 1 when larger. A length of zero gives 0.
            for (int i = 0; i < length; i++)
                if (first[firstIndex + i] != second[secondIndex + i])
                    return (first[firstIndex + i] < second[secondIndex + i]) ? -1 : 1;
            return 0;
        }
        /// <summary>
        /// Porovnání dvou polí chunk bytů v množině
        /// </summary>
        public static bool ArrEquals(byte[] first, int firstIndex, byte[] second, int secondIndex, int length)
        {
            // True only when all length bytes from both offsets match.
            return ArrCmp(first, firstIndex, second, secondIndex, length) == 0;
        }
    }
}
