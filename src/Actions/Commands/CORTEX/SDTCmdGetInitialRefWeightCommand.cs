/*
 * Builds the GET request for the initial reference weight. The constructor gives the
 * MercuryCommand base its fixed code, GET type and name, and the command adds no payload fields.
 */
using System;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetInitialRefWeightCommand : MercuryCommand
    {
        public SDTCmdGetInitialRefWeightCommand()
            : base(0x0300000Fu,
            InstrumentCommandType.GET,
            "SDTCmdGetInitialRefWeightCommand")
        {
        }

        #region ICloneable Members
        public override string ToString()
        {
            return "SDTCmdGetInitialRefWeightCommand";
        }
        public override object Clone()
        {
            SDTCmdGetInitialRefWeightCommand clone = new SDTCmdGetInitialRefWeightCommand();
            // The type check runs on the fresh instance before the base CopyFrom copies shared
            // state into it.
            CheckParameter.ForMismatchedType(clone, this);

            clone.CopyFrom(this);
            return clone;
        }
        #endregion ICloneable Members
    }
}
