/*
 * Uint-backed pan types with explicit values: Legacy 0, Alternative 1, Manual 2.
 */
namespace CalroVex.InstrumentSupport.TrayAndPans
{
    public enum MercuryPanTypesEnum : uint
    {
        Legacy = 0,
        Alternative = 1,
        Manual = 2,
    }
}
