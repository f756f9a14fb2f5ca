/*
 * Holds one port's location, names and numbers as public fields, can be shallow-copied, and counts
 * two ports equal when appNum and serialNum match.
 */
using System;

namespace Types
{
    /// <summary>
    /// Summary description for TPort.
    /// </summary>
    [Serializable]
    public class TPort
    {//
        //  Implicit constructor
        //
        public PortType portType;
        public ushort boxNum;
        public ushort plateNum;
        public ushort portNum;
        public string portName;
        public string appNum;
        public string prgNum;
        public ushort serialNum;
        //
        // Member functions
        //
        // Clone from base
        public TPort Clone()
        {
            return (TPort)MemberwiseClone();
        }
        //
        // Equals redefinition
        //
        public override bool Equals(object p)
        {
            // Other fields are ignored; the argument is cast unchecked, so a null or non-TPort
            // argument throws.
            if (((TPort)p).appNum == this.appNum && ((TPort)p).serialNum == this.serialNum)
                return true;
            else return false;
        }

    }//
}
