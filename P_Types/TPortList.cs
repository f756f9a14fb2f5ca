/*
 * Stores TPort objects in order and offers lookups by serial number, application or program
 * string, and port type, plus list equality and text summaries. Lookups scan from the start and
 * stop at the first match, returning an index, -1, the port itself, a copy or null depending on
 * the method. Equality between lists walks both in step and defers to TPort.Equals, so it depends
 * on order and only on appNum and serialNum.
 */
using System;
using System.Collections;

namespace Types
{
    /// <summary>
    /// Summary description for TPortList.
    /// </summary>
    public class TPortList : CollectionBase
    {
        public TPort this[int index]
        {
            get
            {
                // Negative indexes pass this check and fail inside List with its own exception.
                if (index < List.Count)
                    return (TPort)List[index];
                else throw new Exception(
                         "Incorrect index of TPortList (get)");
            }
            set
            {
                if (index < List.Count)
                    List[index] = value;
                else throw new Exception(
                         "Incorrect index of TPortList (set)");
            }
        }
        //
        //  Add format
        //
        public int Add(TPort port)
        {
            return List.Add(port);
        }
        //
        //  Add range of format
        //
        public void AddRange(TPort[] portArr_)
        {
            for (int i = 0; i < portArr_.Length; i++)
            {
                List.Add(portArr_[i]);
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
            // Leaves index + 1 entries, so Truncate(0) keeps only the first port; nothing happens
            // if index is at or past the end.
            if (index < List.Count)
                while (List.Count > index + 1)
                    List.RemoveAt(List.Count - 1);
        }
        // Clone TPortList
        public TPortList Clone()
        {
            // The new list holds the same TPort instances, so changing a port's fields through one
            // list shows in the other.
            TPortList returnedList = new TPortList();
            for (int i = 0; i < this.Count; i++)
                returnedList.Add(this[i]);
            return returnedList;
        }
        //
        // GetPort by serialnumber
        //
        public TPort GetPort(ushort serial_)
        {
            // Returns a member-wise copy of the first port with this serial, so changing the
            // returned port's fields does not alter the stored one.
            for (int i = 0; i < List.Count; i++)
                if (((TPort)List[i]).serialNum == serial_)
                    return ((TPort)List[i]).Clone();
            return null;
        }
        //
        // Present
        //
        public bool Present(ushort serial_)
        {
            for (int i = 0; i < List.Count; i++)
                if (((TPort)List[i]).serialNum == serial_)
                    return true;
            return false;
        }
        //
        // Compare TPortList's == operator
        //
        public static bool operator ==(TPortList pL1, TPortList pL2)
        {
            // Two null lists are equal and a null against a list is not; the casts to object keep
            // this check from calling the operator again.
            if ((object)pL1 == null || (object)pL2 == null)
                return (object)pL1 == (object)pL2;
            if (pL1.Count == 0 & pL2.Count == 0)
                return true;
            if (pL1.Count != pL2.Count)
                return false;
            else
                for (int i = 0; i < pL1.Count; i++)
                {
                    // Positions are compared pairwise, so the same ports in a different order make
                    // the lists unequal.
                    if (!pL1[i].Equals(pL2[i]))
                        return false;
                }

            return true;
        }
        //
        // Compare TPortList's != operator
        //
        public static bool operator !=(TPortList pL1, TPortList pL2)
        {
            // Gives the exact negation of the == operator for every input.
            if ((object)pL1 == null || (object)pL2 == null)
                return (object)pL1 != (object)pL2;
            if (pL1.Count == 0 & pL2.Count == 0)
                return false;
            if (pL1.Count != pL2.Count)
                return true;
            else
                for (int i = 0; i < pL1.Count; i++)
                {
                    if (!pL1[i].Equals(pL2[i]))
                        return true;
                }

            return false;
        }
        //
        // Find index of TPort
        //
        public int FindIndexOfPort(TPort port)
        {
            // IndexOf matches through TPort.Equals, so it finds the first port with the same
            // appNum and serialNum even if it is another instance.
            return List.IndexOf(port);
        }
        //
        // Find index of app
        //
        public int FindIndexOfApp(int app)
        {
            // Compares against the number's decimal text, so an appNum such as "0100" does not
            // match 100.
            for (int i = 0; i < List.Count; i++)
                if (((TPort)List[i]).appNum == app.ToString())
                    return i;
            return -1;
        }
        public int FindIndexOfApp(string app)
        {
            for (int i = 0; i < List.Count; i++)
                if (((TPort)List[i]).appNum == app)
                    return i;
            return -1;
        }
        //
        // Find index of prg
        //
        public int FindIndexOfPrg(int prg)
        {
            // Same text match as for apps: prg 7 matches only a prgNum of exactly "7".
            for (int i = 0; i < List.Count; i++)
                if (((TPort)List[i]).prgNum == prg.ToString())
                    return i;
            return -1;
        }
        public int FindIndexOfPrg(string prg)
        {
            for (int i = 0; i < List.Count; i++)
                if (((TPort)List[i]).prgNum == prg)
                    return i;
            return -1;
        }
        //
        // Find aggregate port
        //
        public TPort FindPort_AllAL_App(string appNum_)
        {
            // Matches any of AL, STA or STA_D for the application and returns the stored instance,
            // not a copy.
            for (int i = 0; i < List.Count; i++)
                if (((TPort)List[i]).appNum == appNum_ & (((TPort)List[i]).portType == PortType.AL |
                    ((TPort)List[i]).portType == PortType.STA | ((TPort)List[i]).portType == PortType.STA_D))
                    return ((TPort)List[i]);
            return null;
        }
        public TPort FindPort_AL_App(ushort serial_)
        {
            // Only AL ports qualify here, so a STA port with the same serial yields null.
            for (int i = 0; i < List.Count; i++)
                if (((TPort)List[i]).serialNum == serial_ & ((TPort)List[i]).portType == PortType.AL)
                    return ((TPort)List[i]);
            return null;
        }

        // Get string array with appNum, prgNum and portName of each port. Example: { "100 ; 110 ; name" }
        public string[] GetStrArrRange()
        {
            try
            {
                // An empty list yields null rather than an empty array.
                if (List.Count == 0) return null;
            }
            catch
            {
                return null;
            }

            string[] pArr_ = new string[List.Count];
            // A port with appNum 100, prgNum 110 and name x becomes "100 ; 110 ; x"; null fields
            // join as empty text.
            for (int i = 0; i < List.Count; i++)
                pArr_[i] = ((TPort)List[i]).appNum + " ; " + ((TPort)List[i]).prgNum + " ; " + ((TPort)List[i]).portName;
            return pArr_;
        }

        // Get string with actual appNums in row
        // Example: "100; 110; "
        public string GetStrRange()
        {
            try
            {
                if (List.Count == 0) return null;
            }
            catch (Exception)
            {
                return null;
            }
            string pStr = "";
            // Each appNum is followed by "; ", so two ports 100 and 110 give "100; 110; " with a
            // trailing separator.
            for (int i = 0; i < List.Count; i++)
                pStr = pStr + ((TPort)List[i]).appNum + "; ";
            return pStr;
        }
    }
}
