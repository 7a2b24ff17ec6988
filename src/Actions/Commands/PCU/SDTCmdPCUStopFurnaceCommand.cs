/*
 * Defines a furnace-stop command with no payload of its own. The base MercuryCommand is built with
 * the stop-furnace code, an unknown command type and a name that ToString returns unchanged.
 */
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.PCU
{
    public class SDTCmdPCUStopFurnaceCommand : MercuryCommand
    {
        public SDTCmdPCUStopFurnaceCommand()       
            : base((uint)CommandCodes._eCmdSDTPCUStopFurnace, InstrumentCommandType.UnknownCommand, "SDTCmdPCUStopFurnaceCommand")
        { }

        public override string ToString()
        {
            return "SDTCmdPCUStopFurnaceCommand";
        }

        /// <summary>
        /// After checking that the new item and this one are the same type, Clone copies the
        /// inherited command state through CopyFrom.
        /// </summary>
        public override object Clone()
        {
            var item = new SDTCmdPCUStopFurnaceCommand();
            CheckParameter.ForMismatchedType(item, this);

            item.CopyFrom(this);
            return item;
        }
    }
}
