namespace CalroVex.MercuryDeviceSupport
{
    public enum CommandCodes : uint
    {
        SDTCmdGetDualWeightCalibrationCommand = 0x03000007,
        SDTCmdSetDualWeightCalibrationCommand = 0x03010007,
        SDTCmdGetEcalCommand = 0x03000008,
        SDTCmdSetEcalCommand = 0x03010008,
        SDTCmdGetExothermDownCommand = 0x03000009,
        SDTCmdSetExothermDownCommand = 0x03010009,
        SDTCmdGetKCellCalibrationCommand = 0x0300000A,
        SDTCmdSetKCellCalibrationCommand = 0x0301000A,
    }
}
