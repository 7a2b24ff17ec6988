namespace CalroVex.InstrumentMercury
{
    /// <summary>
    /// The instrument a procedure is made for; the library's caller hands it in.
    /// </summary>
    public interface IMercuryInstrument
    {
    }
}
