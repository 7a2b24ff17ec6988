/*
 * Defines a furnace-open command with no payload of its own. The base MercuryCommand is built with
 * the open-furnace code, an unknown command type and a name that ToString returns unchanged.
 */
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.PCU
{
    public class SDTCmdPCUOpenFurnaceCommand : MercuryCommand
    {
        public SDTCmdPCUOpenFurnaceCommand()       
            : base((uint)CommandCodes._eCmdSDTPCUOpenFurnace, InstrumentCommandType.UnknownCommand, "SDTCmdPCUOpenFurnaceCommand")
        { }

        public override string ToString()
        {
            return "SDTCmdPCUOpenFurnaceCommand";
        }

        /// <summary>
        /// After checking that the new item and this one are the same type, Clone copies the
        /// inherited command state through CopyFrom.
        /// </summary>
        public override object Clone()
        {
            var item = new SDTCmdPCUOpenFurnaceCommand();
            CheckParameter.ForMismatchedType(item, this);

            item.CopyFrom(this);
            return item;
        }
    }
}
