/*
 * Holds a weight calibration read from the instrument: a GUID followed by nine 32-bit floats for
 * the reference and sample beams, their ratio and their weights, plus a 64-bit timestamp on
 * protocol v2 or later. ReadFromBinary and WriteToBinary use the same fixed field order. The
 * payload after the base data is therefore 16 + 9 × 4 = 52 bytes, or 60 bytes with the timestamp.
 * CopyFrom copies every field, and Clone builds a fresh instance through CopyFrom.
 * SDTCmdSetWeightCalibrationCommand.InitWithCalibration accepts this type and copies the same nine
 * values.
 */
using System;

using System.IO;

using CalroVex.InstrumentSupport;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetWeightCalibrationResponse : MercuryResponse, IMercuryCalibration
    {
        // Default Constructor -- creates default settings
        public SDTCmdGetWeightCalibrationResponse()
        {
        }

        #region Data Members

        /// <summary>
        /// Fixed tag that reports this calibration kind through IMercuryCalibration. It is never
        /// read from or written to the stream.
        /// </summary>
        public CalibrationTypes CalibrationType { get { return CalibrationTypes.MERCURY_CALIBRATION_WEIGHT; } }

        public Guid GUID { get; set; }

        /// <summary>
        /// The stream order of these nine values is set by the sequence in ReadFromBinary and
        /// WriteToBinary, which must stay identical.
        /// </summary>
        public float ReferenceBeamWeight { get; set; }
        public float ReferenceBeamWeightAt200C { get; set; }
        public float ReferenceBeamGain { get; set; }
        public float SampleBeamWeight { get; set; }
        public float SampleBeamWeightAt200C { get; set; }
        public float SampleBeamGain { get; set; }
        public float WeightRatio { get; set; }
        public float ReferenceWeight { get; set; }
        public float SampleWeight { get; set; }
        #endregion Data Members

        public override void ReadFromBinary(BinaryReader reader, Int32 instrumentVersion)
        {
            // The base data is consumed first, so the reader is positioned at the GUID.
            base.ReadFromBinary(reader, instrumentVersion);

            // There is no empty-stream check here. A stream shorter than the 52 bytes expected
            // after the base data makes reading fail with an exception.
            this.GUID = new Guid(reader.ReadBytes(16));
            this.ReferenceBeamWeight = reader.ReadSingle();
            this.ReferenceBeamWeightAt200C = reader.ReadSingle();
            this.ReferenceBeamGain = reader.ReadSingle();
            this.SampleBeamWeight = reader.ReadSingle();
            this.SampleBeamWeightAt200C = reader.ReadSingle();
            this.SampleBeamGain = reader.ReadSingle();
            this.WeightRatio = reader.ReadSingle();
            this.ReferenceWeight = reader.ReadSingle();
            this.SampleWeight = reader.ReadSingle();
            // On older protocol versions TimeApplied is not read and keeps its current value.
            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                this.TimeApplied = DateTime.FromBinary(reader.ReadInt64());
            }
        }

        public override void WriteToBinary(BinaryWriter writer, Int32 instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);

            writer.Write(this.GUID.ToByteArray()); // First 16 bytes are GUID
            writer.Write(this.ReferenceBeamWeight);
            writer.Write(this.ReferenceBeamWeightAt200C);
            writer.Write(this.ReferenceBeamGain);
            writer.Write(this.SampleBeamWeight);
            writer.Write(this.SampleBeamWeightAt200C);
            writer.Write(this.SampleBeamGain);
            writer.Write(this.WeightRatio);
            writer.Write(this.ReferenceWeight);
            writer.Write(this.SampleWeight);

            // Omitting the timestamp for older versions keeps the written layout in step with what
            // ReadFromBinary expects for the same version.
            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                writer.Write(TimeApplied.ToBinary());
            }
        }

        public override string ToString()
        {
            return nameof(SDTCmdGetWeightCalibrationResponse);
        }

        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);
            SDTCmdGetWeightCalibrationResponse r = o as SDTCmdGetWeightCalibrationResponse;
            CheckParameter.ForAsFailure(r);

            // Rebuilding the GUID from its 16 bytes gives an equal value.
            this.GUID = new Guid(r.GUID.ToByteArray());
            this.ReferenceBeamWeight = r.ReferenceBeamWeight;
            this.ReferenceBeamWeightAt200C = r.ReferenceBeamWeightAt200C;
            this.ReferenceBeamGain = r.ReferenceBeamGain;
            this.SampleBeamWeight = r.SampleBeamWeight;
            this.SampleBeamWeightAt200C = r.SampleBeamWeightAt200C;
            this.SampleBeamGain = r.SampleBeamGain;
            this.WeightRatio = r.WeightRatio;
            this.ReferenceWeight = r.ReferenceWeight;
            this.SampleWeight = r.SampleWeight;
            TimeApplied = r.TimeApplied;
        }

        public override object Clone()
        {
            SDTCmdGetWeightCalibrationResponse r = new SDTCmdGetWeightCalibrationResponse();
            r.CopyFrom(this);
            return r;
        }

        public DateTime TimeApplied { get; set; }
        /// <summary>
        /// Returns true whatever the GUID or the values hold.
        /// </summary>
        public bool IsValid { get { return true; } }
    }
}
