/*
 * Sample mode with explicit values: Single is 0 and Dual is 1.
 */
namespace CalroVex.InstrumentSupport
{
    public enum SampleModeEnum
    {
        Single = 0,
        Dual = 1,
    }
}
