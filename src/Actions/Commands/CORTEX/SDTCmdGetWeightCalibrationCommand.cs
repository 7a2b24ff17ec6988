using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    /// <summary>
    /// GET request for the weight calibration. It carries no fields of its own, so the base command
    /// alone determines the bytes sent.
    /// </summary>
    public class SDTCmdGetWeightCalibrationCommand : MercuryCommand
    {
        // Default Constructor -- creates default settings

        public SDTCmdGetWeightCalibrationCommand()
            : base((uint)CommandCodes.SDT_CAL_GET_WEIGHT, InstrumentCommandType.GET, nameof(SDTCmdGetWeightCalibrationCommand))
        {
        }

        public override string ToString()
        {
            return nameof(SDTCmdGetWeightCalibrationCommand);
        }

        public override object Clone()
        {
            SDTCmdGetWeightCalibrationCommand c = new SDTCmdGetWeightCalibrationCommand();

            CheckParameter.ForMismatchedType(c, this);      // make sure the C# object types match as a defensive coding measure
            c.CopyFrom(this);           // copy the public properties to the destination object

            return c;
        }
    }
}
