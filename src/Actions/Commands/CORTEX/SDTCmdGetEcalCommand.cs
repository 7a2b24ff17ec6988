/*
 * A parameterless GET command that only sets its command code, type and name, leaving payload and
 * copying to MercuryCommand.
 */
using CalroVex.MercuryDeviceSupport;
using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetEcalCommand : MercuryCommand
    {
        public SDTCmdGetEcalCommand() : base( (uint)CommandCodes.SDTCmdGetEcalCommand, InstrumentCommandType.GET, "SDTCmdGetEcalCommand" )
        {
        }


        public override string ToString()
        {
            return "SDTCmdGetEcalCommand";
        }

        public override object Clone()
        {
            // Clone copies inherited state into a new instance via the base CopyFrom.
            var obj = new SDTCmdGetEcalCommand();
            CheckParameter.ForMismatchedType(obj, this, "SDTCmdGetEcalCommand.Clone");
            obj.CopyFrom(this);
            return obj;
        }
    }
}
