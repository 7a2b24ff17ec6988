/*
 * Pairs a pan type with a free-text user description; both are settable.
 */
namespace CalroVex.InstrumentSupport.TrayAndPans
{
    public class MercuryPanType
    {
        public MercuryPanTypesEnum PanType { get; set; }
        public string UserDescription { get; set; }
    }
}
