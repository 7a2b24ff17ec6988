/*
 * A parameterless GET command, marked InstrumentCommandType.GET, that carries nothing beyond the
 * command code and name set in its constructor.
 */
using CalroVex.MercuryDeviceSupport;
using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetKCellCalibrationCommand : MercuryCommand
    {
        public SDTCmdGetKCellCalibrationCommand() : base( (uint)CommandCodes.SDTCmdGetKCellCalibrationCommand, InstrumentCommandType.GET, "SDTCmdGetKCellCalibrationCommand" )
        {
        }


        public override string ToString()
        {
            return "SDTCmdGetKCellCalibrationCommand";
        }

        public override object Clone()
        {
            // Clone copies the inherited command state into a fresh instance via CopyFrom.
            var obj = new SDTCmdGetKCellCalibrationCommand();
            CheckParameter.ForMismatchedType(obj, this, "SDTCmdGetKCellCalibrationCommand.Clone");
            obj.CopyFrom(this);
            return obj;
        }
    }
}
