/*
 * Uint-backed enum with no named members; any uint can be cast to it.
 */
namespace CalroVex.InstrumentSupport
{
    public enum MercuryTareState : uint
    {
    }
}
