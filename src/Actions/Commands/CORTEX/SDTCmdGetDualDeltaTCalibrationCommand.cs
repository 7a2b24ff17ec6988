/*
 * Builds the GET request for the dual delta T calibration. The constructor gives the
 * MercuryCommand base its fixed code, GET type and name, and the command adds no payload of its
 * own.
 */
using System;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetDualDeltaTCalibrationCommand : MercuryCommand
    {
        public SDTCmdGetDualDeltaTCalibrationCommand()
            : base(0x03000011u,
            InstrumentCommandType.GET,
            "SDTCmdGetDualDeltaTCalibrationCommand")
        {
        }

        #region ICloneable Members
        public override string ToString()
        {
            return "SDTCmdGetDualDeltaTCalibrationCommand";
        }
        public override object Clone()
        {
            SDTCmdGetDualDeltaTCalibrationCommand clone = new SDTCmdGetDualDeltaTCalibrationCommand();
            // Runs CheckParameter.ForMismatchedType on the new instance and this one before
            // CopyFrom carries over the base state. There are no fields of its own to copy.
            CheckParameter.ForMismatchedType(clone, this);

            clone.CopyFrom(this);
            return clone;
        }
        #endregion ICloneable Members
    }
}
