/*
 * Builds the SET command that writes a heat-flow calibration to the instrument. A
 * SDTCmdGetHeatFlowCalibrationResponse, passed to the constructor or to InitWithCalibration,
 * supplies the points, GUID and timestamp. Without one, a new GUID is generated and the list stays
 * empty. WriteToBinary mirrors the response's layout: a 16-byte GUID, a 32-bit count taken from
 * the list, three floats per point, then the timestamp on protocol v2 or later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;
using CalroVex.InstrumentSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdSetHeatFlowCalibrationCommand : MercuryCommand, IMercuryCalibrationCommand, ISupportTimeApplied
    {
        // Object Initializer -- creates command based on callibration parameter

        public SDTCmdSetHeatFlowCalibrationCommand(IMercuryCalibration response = null)
            : base((uint)CommandCodes.SDT_CAL_SET_HEAT_FLOW, InstrumentCommandType.SET, nameof(SDTCmdSetHeatFlowCalibrationCommand))
        {
            // The list is created first, so a command built without a calibration still has an
            // empty list to write and to clear in CopyFrom.
            ListOfCalibrationPoints = new List<MercuryHeatFlowCalibrationPoint>();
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
            // Cast the interface to the actual type in order to later access the values it contains
            if (!(response is SDTCmdGetHeatFlowCalibrationResponse))
            {
                // The exception is thrown before any assignment, so a wrong calibration leaves the
                // command unchanged.
                throw new ArgumentException("WRONG CALIBRATION PASSED TO SDTCmdSetHeatFlowCalibrationCommand COMMAND!");
            }
            SDTCmdGetHeatFlowCalibrationResponse cal = response as SDTCmdGetHeatFlowCalibrationResponse;

            // The list is produced by Clone on the response's list rather than by assigning the
            // response's list reference.
            ListOfCalibrationPoints = cal.ListOfCalibrationPoints.Clone() as List<MercuryHeatFlowCalibrationPoint>;
            GUID = response.GUID;
            TimeApplied = response.TimeApplied;
        }

        // Properties
        public Guid GUID { get; set; }
        public List<MercuryHeatFlowCalibrationPoint> ListOfCalibrationPoints { get; set; }

        // Class methods

        public override void WriteToBinary(BinaryWriter writer, Int32 instrumentVersion)
        {
            // The base data goes first; the calibration fields follow in the order the response
            // reads them.
            base.WriteToBinary(writer, instrumentVersion);

            // First write the GUID (16 bytes)
            writer.Write(GUID.ToByteArray());

            // Serialize number of calibration points
            writer.Write(this.ListOfCalibrationPoints.Count);

            // Serialize each calibration point. 
            foreach (MercuryHeatFlowCalibrationPoint calibrationPoint in this.ListOfCalibrationPoints)
            {
                // Each point takes 12 bytes. With 4 points the calibration part is 16 + 4 + 48 =
                // 68 bytes, or 76 once the v2 timestamp is added.
                writer.Write(calibrationPoint.Temperature);
                writer.Write(calibrationPoint.ECurve);
                writer.Write(calibrationPoint.Baseline);
            }
            // Older protocol versions get no timestamp, which makes the message 8 bytes shorter.
            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                writer.Write(TimeApplied.ToBinary());
            }
        }

        public override string ToString()
        {
            return nameof(SDTCmdGetHeatFlowCalibrationResponse);
        }

        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            SDTCmdSetHeatFlowCalibrationCommand c = o as SDTCmdSetHeatFlowCalibrationCommand;

            CheckParameter.ForAsFailure(c);
            
            this.GUID = new Guid(c.GUID.ToByteArray());

            // The current list is cleared and then replaced by the clone of the source's list.
            this.ListOfCalibrationPoints.Clear();
            this.ListOfCalibrationPoints = c.ListOfCalibrationPoints.Clone() as List<MercuryHeatFlowCalibrationPoint>;
            TimeApplied = c.TimeApplied;
        }

        public override object Clone()
        {
            // The parameterless constructor first assigns a new GUID, which CopyFrom then replaces
            // with the source's GUID.
            SDTCmdSetHeatFlowCalibrationCommand mcr = new SDTCmdSetHeatFlowCalibrationCommand();
            mcr.CopyFrom(this);
            return mcr;
        }

        public DateTime TimeApplied { get; set; }
    }
}
