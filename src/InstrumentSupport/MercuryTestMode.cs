/*
 * Test modes numbered implicitly, from Standard as 0 to NoModes as 6.
 */
namespace CalroVex.InstrumentSupport
{
    public enum MercuryTestMode
    {
        Standard,
        Calibration,
        Modulated,
        HiRes,
        Mfg,
        DualSample,
        NoModes,
    }
}
