/*
 * Builds the GET request for the room temperature calibration. The constructor gives the
 * MercuryCommand base its fixed code, GET type and name.
 */
using System;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetRoomTempCommand : MercuryCommand
    {
        public SDTCmdGetRoomTempCommand()
            : base(0x0300000Du,
            InstrumentCommandType.GET,
            "SDTCmdGetRoomTempCommand")
        {
        }

        #region ICloneable Members
        public override string ToString()
        {
            return "SDTCmdGetRoomTempCommand";
        }
        public override object Clone()
        {
            SDTCmdGetRoomTempCommand clone = new SDTCmdGetRoomTempCommand();
            // The type check runs on the new instance before CopyFrom copies the base state.
            CheckParameter.ForMismatchedType(clone, this);

            clone.CopyFrom(this);
            return clone;
        }
        #endregion ICloneable Members
    }
}
