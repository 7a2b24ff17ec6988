/*
 * Builds the SET request that writes a dual delta T calibration table to the instrument. It is
 * either seeded from a SDTCmdGetDualDeltaTCalibrationResponse, taking its rows, GUID and time, or
 * it starts with an empty list and a new GUID. WriteToBinary uses the same layout that the
 * response reads: a GUID, a row count, three floats per row, and TimeApplied only on
 * MercuryCommunication_v2.kVersion or later.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport;

using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdSetDualDeltaTCalibrationCommand : MercuryCommand, IMercuryCalibrationCommand, ISupportTimeApplied
    {
        public SDTCmdSetDualDeltaTCalibrationCommand(IMercuryCalibration response = null)
               : base(0x03010011u,
               InstrumentCommandType.SET,
               "SDTCmdSetDualDeltaTCalibrationCommand")
        {
            // Even with no source calibration the list must still be created, because
            // WriteToBinary and CopyFrom use it without a null check.
            if (response != null)
            {
                InitWithCalibration(response);
            }
            else
            {
                DualDeltaTList = new List<SDTDualDeltaTPoints>();
                GUID = Guid.NewGuid();
            }
        }

        public void InitWithCalibration(IMercuryCalibration response)
        {
            // Only the matching response type is accepted. Any other IMercuryCalibration, or null
            // passed directly, throws ArgumentException.
            if (!(response is SDTCmdGetDualDeltaTCalibrationResponse))
            {
                throw new ArgumentException("WRONG CALIBRATION PASSED TO DSCCMDSETTEMPERATURECALIBRATION COMMAND!");
            }
            SDTCmdGetDualDeltaTCalibrationResponse cal = response as SDTCmdGetDualDeltaTCalibrationResponse;
            DualDeltaTList = cal.DualDeltaTList.Clone() as List<SDTDualDeltaTPoints>;
            GUID = response.GUID;
            TimeApplied = response.TimeApplied;
        }

        #region IMercuryCalibrationCommand Members

        public Guid GUID { get; set; }

        #endregion IMercuryCalibrationCommand Members

        public List<SDTDualDeltaTPoints> DualDeltaTList { get; set; }

        /// <summary>
        /// Sets the GUID to Guid.Empty. The response reader stops right after a stored Guid.Empty,
        /// so any rows written after it are not read back.
        /// </summary>
        public void SetEmptyGuid()
        {
            GUID = Guid.Empty;
        }

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            writer.Write(GUID.ToByteArray());
            // The count is always written, even when it is zero, so the layout stays fixed.
            writer.Write(DualDeltaTList.Count);
            if (DualDeltaTList.Count != 0)
            {
                foreach (var item in DualDeltaTList)
                {
                    writer.Write(item.Temperature);
                    writer.Write(item.SampleDeltaT);
                    writer.Write(item.ReferenceDeltaT);
                }
            }
            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                writer.Write(TimeApplied.ToBinary());
            }
        }
        #region ICloneable Members
        public override string ToString()
        {
            return "SDTCmdGetDualDeltaTCalibrationResponse";
        }
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            SDTCmdSetDualDeltaTCalibrationCommand casted = o as SDTCmdSetDualDeltaTCalibrationCommand;
            CheckParameter.ForAsFailure(casted);

            this.GUID = new Guid(casted.GUID.ToByteArray());
            // Clearing requires the list the constructor created, and the parameterless
            // constructor used by Clone supplies one.
            this.DualDeltaTList.Clear();
            this.DualDeltaTList = casted.DualDeltaTList.Clone() as List<SDTDualDeltaTPoints>;
            this.TimeApplied = casted.TimeApplied;
        }

        public override object Clone()
        {
            // Uses the parameterless constructor so CopyFrom has a list to clear; CopyFrom then
            // replaces the new GUID.
            SDTCmdSetDualDeltaTCalibrationCommand clone = new SDTCmdSetDualDeltaTCalibrationCommand();
            clone.CopyFrom(this);
            return clone;
        }

        /// <summary>
        /// The time the calibration was applied or seen by the instrument.
        /// </summary>
        public DateTime TimeApplied { get; set; }
        #endregion ICloneable Members
    }
}
