/*
 * Declares two integer bounds, a private stride and one static byte table that any code can reach.
 */
namespace Abstract
{
    internal class KeyTable
    {
        public const int LowerBound = 115;
        public const int UpperBound = 125;
        private const int Stride = 2;

        public static byte[] Table;
    }
}
