/*
 * Uint-backed sensor location: Sample is 0 and Reference is 1.
 */
namespace CalroVex.InstrumentSupport
{
    public enum MercurySensorLocation : uint
    {
        Sample = 0,
        Reference = 1,
    }
}
