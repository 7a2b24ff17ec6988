/*
 * Holds a heat-flow calibration from the instrument and writes it back in the same layout it
 * reads. That layout is a 16-byte GUID, a 32-bit point count, and three 32-bit floats per point
 * (temperature, E-curve, baseline). A 64-bit timestamp follows when the protocol version is v2 or
 * later. Reading has no special case for an empty stream or an Empty GUID. CopyFrom and Clone
 * build a new instance whose point list comes from Clone on the source list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;

using CalroVex.InstrumentSupport;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetHeatFlowCalibrationResponse : MercuryResponse, IMercuryCalibration
    {
        // Default Constructor -- creates default settings

        public SDTCmdGetHeatFlowCalibrationResponse()
        {
            ListOfCalibrationPoints = new List<MercuryHeatFlowCalibrationPoint>();
        }

        public CalibrationTypes CalibrationType { get { return CalibrationTypes.MERCURY_CALIBRATION_HEAT_FLOW; } }
        public Guid GUID { get; set; }

        public List<MercuryHeatFlowCalibrationPoint> ListOfCalibrationPoints { get; set; }

        // Class methods

        public override void ReadFromBinary(BinaryReader reader, Int32 instrumentVersion)
        {
            // Points are added to ListOfCalibrationPoints as it stands; a newly constructed
            // instance starts with an empty list.
            base.ReadFromBinary(reader, instrumentVersion);

            this.GUID = new Guid(reader.ReadBytes(16));

            // The count is read as unsigned, while WriteToBinary writes the list Count as a signed
            // int; both take 4 bytes. Each point takes 12 bytes, so 5 points use 60 bytes.
            uint calCount = reader.ReadUInt32();
            for (int i = 0; i < calCount; i++)
            {
                ListOfCalibrationPoints.Add(new MercuryHeatFlowCalibrationPoint { Temperature = reader.ReadSingle(), ECurve = reader.ReadSingle(), Baseline = reader.ReadSingle() });
            }
            // On older protocol versions TimeApplied is not read and keeps its current value.
            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                this.TimeApplied = DateTime.FromBinary(reader.ReadInt64());
            }
        }

        public override void WriteToBinary(BinaryWriter writer, Int32 instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);

            writer.Write(this.GUID.ToByteArray());

            // Serialize the number of calibration points
            writer.Write(this.ListOfCalibrationPoints.Count);

            // Now serialize the calibrationvalues list
            foreach (MercuryHeatFlowCalibrationPoint calibrationPoint in this.ListOfCalibrationPoints)
            {
                // The write order of the three floats must match the read order above, or every
                // value shifts into the wrong field.
                writer.Write(calibrationPoint.Temperature);
                writer.Write(calibrationPoint.ECurve);
                writer.Write(calibrationPoint.Baseline);
            }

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
            SDTCmdGetHeatFlowCalibrationResponse r = o as SDTCmdGetHeatFlowCalibrationResponse;
            CheckParameter.ForAsFailure(r);

            // Rebuilding the GUID from its 16 bytes gives an equal value.
            this.GUID = new Guid(r.GUID.ToByteArray());

            this.ListOfCalibrationPoints.Clear();
            this.ListOfCalibrationPoints = r.ListOfCalibrationPoints.Clone() as List<MercuryHeatFlowCalibrationPoint>;

            TimeApplied = r.TimeApplied;
        }

        public override object Clone()
        {
            SDTCmdGetHeatFlowCalibrationResponse r = new SDTCmdGetHeatFlowCalibrationResponse();
            r.CopyFrom(this);
            return r;
        }

        public DateTime TimeApplied { get; set; }
        /// <summary>
        /// Returns true whatever the GUID or the points hold.
        /// </summary>
        public bool IsValid { get { return true; } }
    }
}
