namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>
    /// The codes of the commands and segments that carry their code here.
    /// Codes: 0x0300xxxx gets an item, the set of the same item is the get's code + 0x00010000.
    /// </summary>
    public enum CommandCodes : uint
    {
        /// <summary>
        /// Each set code is its get code plus 0x00010000. For example, 0x03000003 becomes
        /// 0x03010003.
        /// </summary>
        SDT_CAL_GET_WEIGHT = 0x03000003,
        SDT_CAL_SET_WEIGHT = 0x03010003,
        SDT_CAL_GET_HEAT_FLOW = 0x03000004,
        SDT_CAL_SET_HEAT_FLOW = 0x03010004,
        SDT_CAL_GET_DELTA_T_BL = 0x03000006,
        SDT_CAL_SET_DELTA_T_BL = 0x03010006,
        SDTCmdGetDualWeightCalibrationCommand = 0x03000007,
        SDTCmdSetDualWeightCalibrationCommand = 0x03010007,
        SDTCmdGetEcalCommand = 0x03000008,
        SDTCmdSetEcalCommand = 0x03010008,
        SDTCmdGetExothermDownCommand = 0x03000009,
        SDTCmdSetExothermDownCommand = 0x03010009,
        SDTCmdGetKCellCalibrationCommand = 0x0300000A,
        SDTCmdSetKCellCalibrationCommand = 0x0301000A,
        /// <summary>
        /// This get code has no set counterpart in this list.
        /// </summary>
        SDT_IS_HI_RES_ENABLED = 0x0300000B,
        _eCmdSDTTransducerGetFurnaceLifeParameters = 0x0300000C,
        _eCmdSDTTransducerGetRefPreWeighData = 0x03000013,
        _eCmdSDTTransducerGetSamplePreWeighData = 0x03000014,
        /// <summary>
        /// From here on most entries appear only in the set form (0x0301xxxx), with no matching get
        /// code listed.
        /// </summary>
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
