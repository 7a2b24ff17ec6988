/*
 * Builds the SET command that writes a delta-T baseline calibration to the instrument from a
 * SDTCmdGetDeltaTBaselineCalibrationResponse. InitWithCalibration flattens each point's
 * temperature and baseline into a byte list. WriteToBinary sends the GUID, the point count, those
 * raw bytes and, on protocol v2 or later, the timestamp, which is the same layout the response
 * reads. Without a calibration, the constructor only assigns a new random GUID and leaves the
 * points empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;
using CalroVex.InstrumentSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdSetDeltaTBaselineCalibrationCommand : MercuryCommand, IMercuryCalibrationCommand, ISupportTimeApplied
    {
        // Object Initializer -- creates command based on callibration parameter

        public SDTCmdSetDeltaTBaselineCalibrationCommand(IMercuryCalibration response = null)
            : base((uint)CommandCodes.SDT_CAL_SET_DELTA_T_BL, InstrumentCommandType.SET, nameof(SDTCmdSetDeltaTBaselineCalibrationCommand))
        {
            CalPoints = new List<byte>();

            if (response != null)
            {
                InitWithCalibration(response);            // no need to set GUID, overwritten when we call InitWithCalibration
            }
            else
            {
                GUID = Guid.NewGuid();
            }
        }

        // Initalize with calibration - Used when calibration is included
        public void InitWithCalibration(IMercuryCalibration response)
        {
            // The type check runs before any field is touched, so a rejected calibration throws
            // ArgumentException and leaves the command as it was.
            if (!(response is SDTCmdGetDeltaTBaselineCalibrationResponse))
            {
                throw new ArgumentException("WRONG CALIBRATION PASSED TO SDTCmdSetWeightCalibrationCommand COMMAND!");
            }
            SDTCmdGetDeltaTBaselineCalibrationResponse cal = response as SDTCmdGetDeltaTBaselineCalibrationResponse;

            // The count is copied from the response's property, not recounted from its points.
            this.NumberofPoints = cal.NumberofPoints;

            CalPoints = new List<byte>();
            // BitConverter gives 4 bytes per float, so each point adds 8 bytes; 2 points give 16
            // bytes.
            foreach (SdtDeltaTBaselineValues deltaT in cal.CalPoints)
            {
                this.CalPoints.AddRange(BitConverter.GetBytes(deltaT.Temp));
                this.CalPoints.AddRange(BitConverter.GetBytes(deltaT.Baseline));
            }

            this.GUID = response.GUID;
            this.TimeApplied = response.TimeApplied;
        }

        // Properties
        public Guid GUID { get; set; }
        public int NumberofPoints { get; set; }
        public List<Byte> CalPoints { get; set; }

        // Class methods

        public override void WriteToBinary(BinaryWriter writer, Int32 instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            writer.Write(GUID.ToByteArray());
            writer.Write(this.NumberofPoints);
            // Write with a byte array emits the bytes with no length prefix, so the receiver
            // depends on the count written just before to know how many follow.
            writer.Write(this.CalPoints.ToArray());
            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                writer.Write(TimeApplied.ToBinary());
            }
        }

        public override string ToString()
        {
            return nameof(SDTCmdSetDeltaTBaselineCalibrationCommand);
        }

        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            SDTCmdSetDeltaTBaselineCalibrationCommand c = o as SDTCmdSetDeltaTBaselineCalibrationCommand;

            CheckParameter.ForAsFailure(c);

            this.GUID = new Guid(c.GUID.ToByteArray());

            // Clearing this command's own list and adding into it keeps it separate from the
            // source's list.
            this.CalPoints.Clear();
            this.NumberofPoints = c.NumberofPoints;
            this.CalPoints.AddRange(c.CalPoints);
            this.TimeApplied = c.TimeApplied;
        }

        public override object Clone()
        {
            // The parameterless constructor first assigns a new GUID, which CopyFrom then replaces
            // with the source's GUID.
            SDTCmdSetDeltaTBaselineCalibrationCommand mcr = new SDTCmdSetDeltaTBaselineCalibrationCommand();
            mcr.CopyFrom(this);
            return mcr;
        }

        public DateTime TimeApplied { get; set; }
    }
}
