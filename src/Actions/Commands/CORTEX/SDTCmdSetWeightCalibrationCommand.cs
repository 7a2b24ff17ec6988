/*
 * Builds the SET command that writes a weight calibration to the instrument. When a calibration is
 * given, the constructor calls InitWithCalibration, which accepts only a
 * SDTCmdGetWeightCalibrationResponse and copies its GUID, timestamp and nine float values. With no
 * calibration, the constructor only assigns a new GUID and leaves the floats at zero.
 * WriteToBinary emits the fields in the same order the response reads them, so a calibration read
 * back from the instrument can be written again field for field. CopyFrom and Clone duplicate
 * every field.
 */
using System;
using System.IO;

using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;
using CalroVex.InstrumentSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdSetWeightCalibrationCommand : MercuryCommand, IMercuryCalibrationCommand, ISupportTimeApplied
    {
        // Object Initializer -- creates command based on callibration parameter

        public SDTCmdSetWeightCalibrationCommand(IMercuryCalibration response = null)
            : base((uint)CommandCodes.SDT_CAL_SET_WEIGHT, InstrumentCommandType.SET, nameof(SDTCmdSetWeightCalibrationCommand))
        {
            // With a calibration the GUID comes from it; otherwise a random GUID is generated
            // instead of leaving Guid.Empty.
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
            // The type check runs before any assignment, so a wrong calibration throws
            // ArgumentException and leaves the command unchanged.
            if (!(response is SDTCmdGetWeightCalibrationResponse))
            {
                throw new ArgumentException("WRONG CALIBRATION PASSED TO SDTCmdSetWeightCalibrationCommand COMMAND!");
            }
            SDTCmdGetWeightCalibrationResponse cal = response as SDTCmdGetWeightCalibrationResponse;

            // Copy seletected members
            this.ReferenceBeamWeight = cal.ReferenceBeamWeight;
            // The values are copied one by one and match the order WriteToBinary sends them.
            this.ReferenceBeamWeightAt200C = cal.ReferenceBeamWeightAt200C;
            this.ReferenceBeamGain = cal.ReferenceBeamGain;
            this.SampleBeamWeight = cal.SampleBeamWeight;
            this.SampleBeamWeightAt200C = cal.SampleBeamWeightAt200C;
            this.SampleBeamGain = cal.SampleBeamGain;
            this.WeightRatio = cal.WeightRatio;
            this.ReferenceWeight = cal.ReferenceWeight;
            this.SampleWeight = cal.SampleWeight;

            // GUID and TimeApplied are taken through the IMercuryCalibration interface instead of
            // the cast object.
            this.GUID = response.GUID;
            TimeApplied = response.TimeApplied;
        }

        #region Public data members
        // Properties
        public Guid GUID { get; set; }
        
        /// <summary>
        /// Each of these nine floats takes 4 bytes in the stream. A command built without a
        /// calibration holds 0 in all of them.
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

        #endregion Public Data Members

        // Class methods
        public override void WriteToBinary(BinaryWriter writer, Int32 instrumentVersion)
        {
            // After the base data the payload is a 16-byte GUID plus 36 bytes of floats, 52 bytes
            // in all. On v2 or later, 8 more bytes for the timestamp bring it to 60.
            base.WriteToBinary(writer, instrumentVersion);
            writer.Write(this.GUID.ToByteArray());
            writer.Write(this.ReferenceBeamWeight);
            writer.Write(this.ReferenceBeamWeightAt200C);
            writer.Write(this.ReferenceBeamGain);
            writer.Write(this.SampleBeamWeight);
            writer.Write(this.SampleBeamWeightAt200C);
            writer.Write(this.SampleBeamGain);
            writer.Write(this.WeightRatio);
            writer.Write(this.ReferenceWeight);
            writer.Write(this.SampleWeight);
            // Older protocol versions get no timestamp, matching what the response reads for the
            // same version.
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

            SDTCmdSetWeightCalibrationCommand c = o as SDTCmdSetWeightCalibrationCommand;

            CheckParameter.ForAsFailure(c);
            
            // Rebuilding the GUID from its 16 bytes gives an equal value.
            this.GUID = new Guid(c.GUID.ToByteArray());
            this.ReferenceBeamWeight = c.ReferenceBeamWeight;
            this.ReferenceBeamWeightAt200C = c.ReferenceBeamWeightAt200C;
            this.ReferenceBeamGain = c.ReferenceBeamGain;
            this.SampleBeamWeight = c.SampleBeamWeight;
            this.SampleBeamWeightAt200C = c.SampleBeamWeightAt200C;
            this.SampleBeamGain = c.SampleBeamGain;
            this.WeightRatio = c.WeightRatio;
            this.ReferenceWeight = c.ReferenceWeight;
            this.SampleWeight = c.SampleWeight;
            TimeApplied = c.TimeApplied;
        }

        public override object Clone()
        {
            // The parameterless constructor first assigns a new GUID, which CopyFrom then replaces
            // with the source's GUID.
            SDTCmdSetWeightCalibrationCommand mcr = new SDTCmdSetWeightCalibrationCommand();
            mcr.CopyFrom(this);
            return mcr;
        }

        public DateTime TimeApplied { get; set; }
    }
}
