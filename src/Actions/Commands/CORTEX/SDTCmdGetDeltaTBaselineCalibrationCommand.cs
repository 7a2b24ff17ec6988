using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    /// <summary>
    /// GET request for the delta-T baseline calibration. It declares no fields of its own, so
    /// everything it sends comes from the base command built with this command code and type.
    /// </summary>
    public class SDTCmdGetDeltaTBaselineCalibrationCommand : MercuryCommand
    {
        // Default Constructor -- creates default settings

        public SDTCmdGetDeltaTBaselineCalibrationCommand()
            : base((uint)CommandCodes.SDT_CAL_GET_DELTA_T_BL, InstrumentCommandType.GET, nameof(SDTCmdGetDeltaTBaselineCalibrationCommand))
        {
        }

        public override string ToString()
        {
            return nameof(SDTCmdGetDeltaTBaselineCalibrationCommand);
        }

        public override object Clone()
        {
            SDTCmdGetDeltaTBaselineCalibrationCommand c = new SDTCmdGetDeltaTBaselineCalibrationCommand();

            CheckParameter.ForMismatchedType(c, this);      // make sure the C# object types match as a defensive coding measure
            c.CopyFrom(this);           // copy the public properties to the destination object

            return c;
        }
    }
}
