/*
 * Exotherm direction with explicit values: Up is 0, Down is 1.
 */
namespace CalroVex.InstrumentSupport
{
    public enum MercuryExothermDirectionEnum
    {
        Up = 0,
        Down = 1,
    }
}
