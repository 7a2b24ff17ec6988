using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    /// <summary>
    /// GET request for the heat-flow calibration. It adds no fields, so its payload is whatever the
    /// base command writes for this code and type.
    /// </summary>
    public class SDTCmdGetHeatFlowCalibrationCommand : MercuryCommand
    {
        // Default Constructor -- creates default settings

        public SDTCmdGetHeatFlowCalibrationCommand()
            : base((uint)CommandCodes.SDT_CAL_GET_HEAT_FLOW, InstrumentCommandType.GET, nameof(SDTCmdGetHeatFlowCalibrationCommand))
        {
        }

        public override string ToString()
        {
            return nameof(SDTCmdGetHeatFlowCalibrationCommand);
        }

        public override object Clone()
        {
            SDTCmdGetHeatFlowCalibrationCommand c = new SDTCmdGetHeatFlowCalibrationCommand();

            CheckParameter.ForMismatchedType(c, this);      // make sure the C# object types match as a defensive coding measure
            c.CopyFrom(this);           // copy the public properties to the destination object

            return c;
        }
    }
}
