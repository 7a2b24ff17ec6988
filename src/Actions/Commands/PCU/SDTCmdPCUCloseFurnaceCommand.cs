/*
 * Defines a furnace-close command with no payload of its own. The base MercuryCommand gets the
 * close-furnace code, an unknown command type and a name that ToString also returns.
 */
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.PCU
{
    public class SDTCmdPCUCloseFurnaceCommand : MercuryCommand
    {
        public SDTCmdPCUCloseFurnaceCommand()
            : base((uint)CommandCodes._eCmdSDTPCUCloseFurnace, InstrumentCommandType.UnknownCommand, "SDTCmdPCUCloseFurnaceCommand")
        { }

        public override string ToString()
        {
            return "SDTCmdPCUCloseFurnaceCommand";
        }

        /// <summary>
        /// After checking that the new item and this one are the same type, Clone copies the base
        /// command state through CopyFrom.
        /// </summary>
        public override object Clone()
        {
            var item = new SDTCmdPCUCloseFurnaceCommand();
            CheckParameter.ForMismatchedType(item, this);

            item.CopyFrom(this);
            return item;
        }
    }
}
