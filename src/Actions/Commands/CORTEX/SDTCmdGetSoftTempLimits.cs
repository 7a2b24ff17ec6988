/*
 * Builds the GET request for the soft temperature limits. The constructor gives the MercuryCommand
 * base its fixed code, GET type and name.
 */
using System;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetSoftTempLimits : MercuryCommand
    {
        public SDTCmdGetSoftTempLimits()
            : base(0x03003014u,
            InstrumentCommandType.GET,
            "SDTCmdGetSoftTempLimits")
        {
        }
        #region ICloneable Members
        public override string ToString()
        {
            return "SDTCmdGetSoftTempLimits";
        }
        public override object Clone()
        {
            SDTCmdGetSoftTempLimits clone = new SDTCmdGetSoftTempLimits();
            // The type check runs on the fresh instance before CopyFrom copies the base state.
            CheckParameter.ForMismatchedType(clone, this);

            clone.CopyFrom(this);
            return clone;
        }
        #endregion ICloneable Members
    }
}
