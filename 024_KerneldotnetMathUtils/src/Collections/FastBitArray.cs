/*
 * Stores a fixed-length run of bits packed 32 to a uint cell, with bit i in cell i/32 at position
 * i%32, counting from the lowest bit. The indexer reads and writes single bits; SetAll, Not, And
 * and Or work a whole cell at a time, while FirstIdx, ToBoolArray and the counts scan bit by bit
 * up to Length. The type is a struct holding an array reference, so a plain copy shares its cells
 * with the original and writes through either copy show in both; Clone gives separate storage.
 */
namespace Kernel.dotnet.MathUtils.Collections	
{
    public struct FastBitArray
    {
        /// <summary>
        /// Number of usable bits. It is a public field, so assigning it later does not resize
        /// _array.
        /// </summary>
        public int Length;
        private uint[] _array;
        public FastBitArray(int length)
        {
            Length = length;
            _array = new uint[GetArrayLength(length)];
        }
        private FastBitArray(int length, uint[] array)
        {
            Length = length;
            _array = array;
        }
        /// <summary>
        /// Rounds up to whole cells: 32 bits gives 31/32+1 = 1 cell, 33 bits gives 32/32+1 = 2
        /// cells, and zero or a negative length gives 0 cells.
        /// </summary>
        private static int GetArrayLength(int n)
        {
            if (n <= 0) return 0;
            return (n - 1) / 32 + 1;
        }
        /// <summary>
        /// The index is not checked against Length. Indexes in the unused tail of the last cell
        /// work without error, and indexes past the last cell throw IndexOutOfRangeException. For
        /// example, index 35 uses cell 1, bit 3.
        /// </summary>
        public bool this[int index]
        {
            get
            {
                return (
                    _array[index / 32] // get number
                    & // and binary operation
                    (1 << (index % 32)) // single "mask" with 1
                ) != 0;// if it is non zero we get "true"
            }
            set
            {
                if (value) // when value is true
                    _array[index / 32] |= (1u << (index % 32));// set the bit
                else // value is false
                    _array[index / 32] &= ~((1u << (index % 32))); // remove the bit
            }
        }
        public void SetAll(bool value)
        {
            // Filling whole cells also sets the unused tail bits past Length. FirstIdx,
            // ToBoolArray and TrueCount never read those bits.
            if (value)
            {
                for (int i = 0; i < _array.Length; i++)
                {
                    _array[i] = uint.MaxValue;
                }
            }
            else
            {
                for (int i = 0; i < _array.Length; i++)
                {
                    _array[i] = 0;
                }
            }
        }
        /// <summary>
        /// Returns the lowest index whose bit equals value, or -1 when there is none. A cell with
        /// no matching bit is skipped in one test; otherwise its bits are shifted out from bit 0
        /// upward. Example: Length 40 with cells [uint.MaxValue, 0]. FirstIdx(false) skips cell 0,
        /// scans 8 bits of cell 1, finds bit 0 clear and returns 32.
        /// </summary>
        public int FirstIdx(bool value)
        {
            if (value)
            {
                for (int i = 0; i < _array.Length; i++)
                {
                    // True for any nonzero cell, which must hold at least one set bit.
                    if ((_array[i] | 0u) != 0)
                    {
                        var z = _array[i];
                        var l = 0;
                        var length = 32;
                        // In a partly used last cell only Length%32 bits are scanned, so a match
                        // that exists only in the unused tail gives -1.
                        if (i == _array.Length - 1 && Length % 32 != 0)// if its the last cell
                            length = (Length % 32);
                        while(l < length)
                        {
                            // start from the first bit
                            if ((z & 1) == 1)
                                return i * 32 + l;
                            // now remove the last bit
                            z >>= 1;
                            l++;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < _array.Length; i++)
                {
                    if ((_array[i] & uint.MaxValue) != uint.MaxValue)
                    {
                        var z = _array[i];
                        var l = 0;
                        var length = 32;
                        if (i == _array.Length - 1 && Length % 32 != 0)// if its the last cell
                            length = (Length % 32);
                        while (l < length)
                        {
                            // start from the first bit
                            if ((z & 1) == 0)
                                return i * 32 + l;
                            // now remove the last bit
                            z >>= 1;
                            l++;
                        }
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// Flips the tail bits as well. The result has its own array, and this instance is
        /// unchanged.
        /// </summary>
        public FastBitArray Not()
        {
            var arr = new uint[_array.Length];
            for (int i = 0; i < _array.Length; i++)
            {
                arr[i] = ~_array[i];
            }
            return new FastBitArray(Length, arr);
        }
        /// <summary>
        /// Returns clone of the class.
        /// </summary>
        public FastBitArray Clone()
        {
            return new FastBitArray(Length, (uint[])_array.Clone());
        }
        /// <summary>
        /// The result takes a's Length and cell count. b must have at least as many cells as a, or
        /// indexing arr2 throws; extra cells in b are ignored. Or follows the same rules.
        /// </summary>
        public static FastBitArray And(FastBitArray a, FastBitArray b)
        {
            var arr = new uint[a._array.Length];
            var arr1 = a._array;
            var arr2 = b._array;
            for (int i = 0; i < arr.Length; i++)
            {
                arr[i] = arr1[i] & arr2[i];
            }
            return new FastBitArray(a.Length, arr);
        }
        public static FastBitArray operator &(FastBitArray a, FastBitArray b) { return And(a, b); }
        public static FastBitArray Or(FastBitArray a, FastBitArray b)
        {
            var arr = new uint[a._array.Length];
            var arr1 = a._array;
            var arr2 = b._array;
            for (int i = 0; i < arr.Length; i++)
            {
                arr[i] = arr1[i] | arr2[i];
            }
            return new FastBitArray(a.Length, arr);
        }
        public static FastBitArray operator |(FastBitArray a, FastBitArray b) { return Or(a, b); }
        /// <summary>
        /// Converts the bit array to boolean array.
        /// </summary>
        public bool[] ToBoolArray()
        {
            bool[] arr = new bool[Length];
            for (int i = 0; i < Length; i++)
                arr[i] = this[i];
            return arr;
        }
        /// <summary>
        /// Returns the number of "true" cells.
        /// </summary>
        public int TrueCount
        {
            // Tests each bit from 0 to Length-1, so it takes time proportional to Length and never
            // counts tail bits. FalseCount is derived from this value.
            get
            {
                var count = 0;
                for (int i = 0; i < Length; i++)
                {
                    if (this[i])
                        count++;
                }
                return count;
            }
        }
        /// <summary>
        /// Returns the number of "false" cells.
        /// </summary>
        public int FalseCount
        {
            get
            {
                return Length - TrueCount;
            }
        }
    }
}
