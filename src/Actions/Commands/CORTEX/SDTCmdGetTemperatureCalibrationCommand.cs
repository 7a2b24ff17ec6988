/*
 * Defines a parameterless GET command. Its id, GET type and name go to the MercuryCommand
 * constructor, and the class adds no fields or serialization of its own, so the base alone decides
 * what goes on the wire.
 */
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetTemperatureCalibrationCommand : MercuryCommand
    {
        public SDTCmdGetTemperatureCalibrationCommand()
            : base(0x03000005u, InstrumentCommandType.GET, "SDTCmdGetTemperatureCalibrationCommand")
        {
        }

        public override string ToString()
        {
            return "SDTCmdGetTemperatureCalibrationCommand";
        }

        /// <summary>
        /// The type check runs before CopyFrom, so base state is only copied once the check on both
        /// objects has returned.
        /// </summary>
        public override object Clone()
        {
            SDTCmdGetTemperatureCalibrationCommand tmp = new SDTCmdGetTemperatureCalibrationCommand();
            CheckParameter.ForMismatchedType(tmp, this);
            tmp.CopyFrom(this);
            return tmp;
        }
    }
}
