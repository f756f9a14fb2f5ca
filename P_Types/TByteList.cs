/*
 * Keeps an ordered, growable list of bytes on top of CollectionBase, with typed indexing, pattern
 * fill, bulk append, tail truncation and conversion back to a byte array. Every value is boxed
 * into the underlying List and unboxed with a byte cast on the way out.
 */
using System;
using System.Collections;

namespace Types
{
    /// <summary>
    /// Summary description for TByteList.
    /// </summary>
    public class TByteList : CollectionBase
    {
        public TByteList()
        {
        }
        //
        //  Constructor with byte pattern
        //
        public TByteList(byte patternByte_, int count_)
        {
            // Appends count_ copies of the pattern; a zero or negative count leaves the list
            // empty.
            for (int i = 0; i < count_; i++)
                List.Add(patternByte_);
        }
        public byte this[int index]
        {
            get
            {
                // Only the upper bound is checked here; a negative index reaches List, which
                // throws its own out-of-range exception.
                if (index < List.Count)
                    return (byte)List[index];
                else throw new Exception(
                         "Incorrect index of TStringList (get)");
            }
            set
            {
                if (index < List.Count)
                    List[index] = value;
                else throw new Exception(
                         "Incorrect index of TStringList (set)");
            }
        }
        //
        //  Add format
        //
        public int Add(byte val)
        {
            return (List.Add(val));
        }
        //
        //  Add byte as pattern 
        //
        public void AddPatternRange(byte patternByte_, int count_)
        {
            for (int i = 0; i < count_; i++)
            {
                List.Add(patternByte_);
            }//for i
        }
        //
        //  Add range of format
        //
        public void AddRange(byte[] strArr_)
        {
            for (int i = 0; i < strArr_.Length; i++)
            {
                List.Add(strArr_[i]);
            }//for i
        }
        //
        //  Add range of TByteList
        //
        public void AddRange(TByteList bL_)
        {
            for (int i = 0; i < bL_.Count; i++)
            {
                List.Add(bL_[i]);
            }//for i
        }
        //
        // Remove entry from List
        //
        public void Remove(int index)
        {
            List.RemoveAt(index);
        }
        //
        //	Delete aggregate ahead of index
        //
        public void Truncate(int index)
        {
            // Keeps entries 0 through index, so a list of 5 truncated at 2 keeps 3 items; an index
            // at or past the end changes nothing.
            if (index < List.Count)
                while (List.Count > index + 1)
                    List.RemoveAt(List.Count - 1);
        }
        //
        //	Return byte array from TByteList
        //
        public byte[] GetRange()
        {
            // Copies into a fresh array, so later edits to either side do not affect the other; an
            // empty list gives an empty array.
            byte[] arr_ = new byte[List.Count];
            for (int i = 0; i < arr_.Length; i++)
                arr_[i] = (byte)List[i];
            return arr_;
        }

    }
}
