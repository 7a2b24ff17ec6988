/*
 * Defines a GET command that carries no data of its own. The constructor fixes its id, GET type
 * and name in MercuryCommand, and nothing is added to what the base serializes.
 */
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetSampleModeCommand : MercuryCommand
    {
        public SDTCmdGetSampleModeCommand()
            : base(0x03000010u, InstrumentCommandType.GET, "SDTCmdGetSampleModeCommand")
        {
        }

        public override string ToString()
        {
            return "SDTCmdGetSampleModeCommand";
        }

        /// <summary>
        /// With no own fields, the clone is only a fresh instance whose base state CopyFrom fills
        /// from this.
        /// </summary>
        public override object Clone()
        {
            SDTCmdGetSampleModeCommand tmp = new SDTCmdGetSampleModeCommand();
            CheckParameter.ForMismatchedType(tmp, this);
            tmp.CopyFrom(this);
            return tmp;
        }
    }
}
