/*
 * Reuses the whole SET procedure action, with its sections, validation and serialization, under a
 * different command id and name. Each constructor lets SDTCmdSetProcedureAction finish first and
 * then overwrites Id and Name.
 */
using CalroVex.InstrumentMercury;
using CalroVex.InstrumentSupport;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdModifyProcedureCommand : SDTCmdSetProcedureAction
    {
        public SDTCmdModifyProcedureCommand()
            : base()
        {
            // These assignments run after the base constructor, so they replace the id and name it
            // set.
            Id = 0x03010001u;
            Name = "SDTCmdModifyProcedureCommand";
        }
        public SDTCmdModifyProcedureCommand(IMercuryInstrument instrument)
            : base(instrument)
        {
            Id = 0x03010001u;
            Name = "SDTCmdModifyProcedureCommand";
        }

        public override object Clone()
        {
            // Creating this type rather than the base keeps the modify id and name on the copy.
            SDTCmdModifyProcedureCommand tmp = new SDTCmdModifyProcedureCommand();
            tmp.CopyFrom(this);
            return tmp;
        }
    }
}
