/*
 * A parameterless GET command identified by its command code; all serialization and state copying
 * is inherited from MercuryCommand.
 */
using CalroVex.MercuryDeviceSupport;
using CalroVex.InstrumentSupport;
using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetExothermDownCommand : MercuryCommand
    {
        public SDTCmdGetExothermDownCommand()
            : base( (uint)CommandCodes.SDTCmdGetExothermDownCommand, InstrumentCommandType.GET, "SDTCmdGetExothermDownCommand")
        {
        }


        public override string ToString()
        {
            return "SDTCmdGetExothermDownCommand";
        }

        public override object Clone()
        {
            // Clone builds a new instance and fills it through the inherited CopyFrom.
            var obj = new SDTCmdGetExothermDownCommand();
            CheckParameter.ForMismatchedType(obj, this, "SDTCmdGetExothermDownCommand.Clone");
            obj.CopyFrom(this);
            return obj;
        }
    }
}
