/*
 * Wraps CollectionBase as an ordered list of strings with pattern fill, bulk append, tail
 * truncation, a position-based substring search and copies out to arrays, whole or in a clamped
 * slice.
 */
using System;
using System.Collections;

namespace Types
{

    public class TStringList : CollectionBase
    {
        public TStringList()
        {
        }
        //
        //  Constructor with string pattern
        //
        public TStringList(string patternStr_, int count_)
        {
            // A count of zero or less adds nothing.
            for (int i = 0; i < count_; i++)
                List.Add(patternStr_);
        }
        public string this[int index]
        {
            get
            {
                // Only the upper bound is checked; negative indexes fail inside List.
                if (index < List.Count)
                    return (string)List[index];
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
        public int Add(string value)
        {
            return List.Add(value);
        }
        //
        //  Add string as pattern 
        //
        public void AddPatternRange(string patternStr_, int count_)
        {
            for (int i = 0; i < count_; i++)
            {
                List.Add(patternStr_);
            }//for i
        }
        //
        //  Add range of format
        //
        public void AddRange(string[] strArr_)
        {
            for (int i = 0; i < strArr_.Length; i++)
            {
                List.Add(strArr_[i]);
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
            // Keeps entries 0 through index, leaving index + 1 strings; an index at or past the
            // end changes nothing.
            if (index < List.Count)
                while (List.Count > index + 1)
                    List.RemoveAt(List.Count - 1);
        }
        //
        // Find first index with given substring
        //
        public int FindIndexOf(string subString, int index)
        {
            // Returns the first entry whose first occurrence of subString starts exactly at
            // position index; with index 0 that is the first entry beginning with subString, and
            // with -1 the first entry not containing it. A null entry throws.
            for (int i = 0; i < List.Count; i++)
                if (((string)List[i]).IndexOf(subString, 0) == index)
                    return i;
            return -1;
        }
        //
        //	Return string array from TStringList
        //
        public string[] GetRange()
        {
            string[] arr_ = new string[List.Count];
            for (int i = 0; i < arr_.Length; i++)
                arr_[i] = (string)List[i];
            return arr_;
        }
        //
        // Return string array with certain range
        //
        public string[] GetRange(int idx_, int count_)
        {
            // Negative starts clamp to 0 and the length to what remains: with 5 entries, (3, 10)
            // returns entries 3 and 4, while (7, 2) or a negative count returns an empty array.
            int start_ = idx_ < 0 ? 0 : idx_;
            int len_ = Math.Min(count_, List.Count - start_);
            if (len_ < 0) len_ = 0;
            string[] arr_ = new string[len_];
            for (int i = 0; i < arr_.Length; i++)
                arr_[i] = (string)List[start_ + i];
            return arr_;
        }
        //
        //	Convert TStringList to string[] array
        //
        public string[] ToArray()
        {
            // Gives the same result as GetRange(): a new array holding every entry in order.
            string[] arr_ = new string[List.Count];
            for (int i = 0; i < List.Count; i++)
            {
                arr_[i] = (string)List[i];
            }
            return arr_;
        }
    }
}
