/*
 * Names the plate kinds by fixed integer codes, which leave gaps, so casting an arbitrary integer
 * can yield an unnamed value.
 */
namespace Types
{
    /// <summary>
    /// Summary description for PlateType.
    /// </summary>
    public enum PlateType
    {
        NoPlate = 0,
        SA55 = 1,
        AA10 = 2,
        SA37 = 3,
        AP62 = 10,
        SAP223 = 11,
        VoIP_V1 = 32,
        VoIP_V2 = 33,
        Double_120 = 64,
        Double_300 = 65,
        Double_500 = 66,
        Double_500_Long = 67,
    }

}
