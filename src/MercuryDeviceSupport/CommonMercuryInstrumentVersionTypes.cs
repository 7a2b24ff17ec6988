namespace CalroVex.MercuryDeviceSupport
{
    public enum CommonMercuryInstrumentVersionTypes
    {
        Version2 = 2,
    }
}
