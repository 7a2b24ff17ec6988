namespace CalroVex.MercuryDeviceSupport
{
    public enum UserCommands : uint
    {
        SDT_CAL_GET_WEIGHT = 0x03000003,
        SDT_CAL_SET_WEIGHT = 0x03010003,
        SDT_CAL_GET_HEAT_FLOW = 0x03000004,
        SDT_CAL_SET_HEAT_FLOW = 0x03010004,
        SDT_CAL_GET_DELTA_T_BL = 0x03000006,
        SDT_CAL_SET_DELTA_T_BL = 0x03010006,
        SDT_IS_HI_RES_ENABLED = 0x0300000B,
    }
}
