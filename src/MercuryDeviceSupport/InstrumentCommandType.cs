namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>
    /// The kind of a command, and the codes of the commands and segments that carry their code here.
    /// Codes: 0x0300xxxx gets an item, the set of the same item is the get's code + 0x00010000.
    /// </summary>
    public enum InstrumentCommandType
    {
        UnknownCommand = 0,
        GET = 1,
        SET = 2,

        _eCmdSDTTransducerGetFurnaceLifeParameters = 0x0300000C,
        _eCmdSDTTransducerGetRefPreWeighData = 0x03000013,
        _eCmdSDTTransducerGetSamplePreWeighData = 0x03000014,
        _eCmdSDTTransducerSelectTrayLocationForPreweigh = 0x03010015,
        _eCmdSDTTransducerSelectTrayLocationForTare = 0x03010016,
        _eCmdSDTTransducerSelectTrayPanType = 0x03010017,
        _eCmdSDTTransducerSelectTrayTareType = 0x03010018,
        _eCmdSDTPCUOpenFurnace = 0x03010019,
        _eCmdSDTPCUCloseFurnace = 0x0301001A,
        _eCmdSDTPCUStopFurnace = 0x0301001B,
        _eCmdTMAIsothermalSegment = 0x0301001C,
    }
}
