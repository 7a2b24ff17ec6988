/*
 * Builds the GET request for the reversing heat capacity calibration table. The constructor gives
 * the MercuryCommand base its fixed code, GET type and name.
 */
using System;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetRevHeatCapacityCalibrationCommand : MercuryCommand
    {
        public SDTCmdGetRevHeatCapacityCalibrationCommand()
            : base(0x0300000Eu,
            InstrumentCommandType.GET,
            "SDTCmdGetRevHeatCapacityCalibrationCommand")
        {
        }

        #region ICloneable Members
        public override string ToString()
        {
            return "SDTCmdGetRevHeatCapacityCalibrationCommand";
        }
        public override object Clone()
        {
            // Clone relies on CopyFrom for all state, since this command adds no fields.
            SDTCmdGetRevHeatCapacityCalibrationCommand clone = new SDTCmdGetRevHeatCapacityCalibrationCommand();
            clone.CopyFrom(this);
            return clone;
        }
        #endregion ICloneable Members
    }
}
