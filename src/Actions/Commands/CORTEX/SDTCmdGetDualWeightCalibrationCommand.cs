/*
 * A parameterless GET command identified by its command code, type and name; it adds no fields, so
 * serialization and copying come from MercuryCommand.
 */
using CalroVex.MercuryDeviceSupport;
using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetDualWeightCalibrationCommand : MercuryCommand
    {
        public SDTCmdGetDualWeightCalibrationCommand() : base( (uint)CommandCodes.SDTCmdGetDualWeightCalibrationCommand, InstrumentCommandType.GET, "SDTCmdGetDualWeightCalibrationCommand" )
        {
        }


        public override string ToString()
        {
            return "SDTCmdGetDualWeightCalibrationCommand";
        }

        public override object Clone()
        {
            // Clone creates a fresh instance, then copies the inherited state into it with the
            // base CopyFrom.
            var obj = new SDTCmdGetDualWeightCalibrationCommand();
            CheckParameter.ForMismatchedType( obj, this, "SDTCmdGetDualWeightCalibrationCommand.Clone" );
            obj.CopyFrom( this );
            return obj;
        }
    }
}
