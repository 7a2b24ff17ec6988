/*
 * Defines a GET command with no fields of its own. The MercuryCommand base receives its fixed id,
 * the GET type and its name, and no WriteToBinary override adds any bytes to what the base writes.
 */
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetThermocoupleTypeCommand : MercuryCommand
    {
        public SDTCmdGetThermocoupleTypeCommand()
            : base(0x03000002u, InstrumentCommandType.GET, "SDTCmdGetThermocoupleTypeCommand")
        {
        }

        public override string ToString()
        {
            return "SDTCmdGetThermocoupleTypeCommand";
        }

        /// <summary>
        /// Since the class holds no state, CopyFrom copies only what the base holds onto the new
        /// instance.
        /// </summary>
        public override object Clone()
        {
            SDTCmdGetThermocoupleTypeCommand tmp = new SDTCmdGetThermocoupleTypeCommand();
            CheckParameter.ForMismatchedType(tmp, this);
            tmp.CopyFrom(this);
            return tmp;
        }
    }
}
