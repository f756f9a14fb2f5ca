namespace Types
{
    /// <summary>
    /// Summary description for PortType.
    /// </summary>
    public enum PortType
    {
        /// <summary>
        /// Empty is 0, so an unset field of this type reads Empty.
        /// </summary>
        Empty = 0,
        AL = 1,
        SL = 2,
        STA = 3,
        STA_D = 4
    }
}
