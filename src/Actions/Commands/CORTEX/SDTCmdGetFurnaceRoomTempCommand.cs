/*
 * Builds the GET request for the furnace room temperature. The constructor gives the
 * MercuryCommand base its fixed code, GET type and name, and no payload fields are added.
 */
using System;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetFurnaceRoomTempCommand : MercuryCommand
    {
        public SDTCmdGetFurnaceRoomTempCommand()
            : base(0x03003013u,
            InstrumentCommandType.GET,
            "SDTCmdGetFurnaceRoomTempCommand")
        {
        }

        #region ICloneable Members
        public override string ToString()
        {
            return "SDTCmdGetFurnaceRoomTempCommand";
        }
        public override object Clone()
        {
            SDTCmdGetFurnaceRoomTempCommand clone = new SDTCmdGetFurnaceRoomTempCommand();
            // The type check runs on the fresh instance before CopyFrom pulls over the base state.
            CheckParameter.ForMismatchedType(clone, this);

            clone.CopyFrom(this);
            return clone;
        }
        #endregion ICloneable Members
    }
}
