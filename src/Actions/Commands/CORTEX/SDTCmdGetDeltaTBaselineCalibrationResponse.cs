/*
 * Holds a delta-T baseline calibration read from the instrument and converts it to and from
 * binary. After the base class data, the layout is a 16-byte GUID, a 32-bit point count, two
 * 32-bit floats per point (temperature, then baseline) and, on protocol v2 or later, a 64-bit
 * timestamp. A GUID of Guid.Empty marks an unprogrammed or uncalibrated device, and reading stops
 * there. CopyFrom and Clone give a new instance whose point list comes from Clone on the source
 * list.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.IO;

using CalroVex.InstrumentSupport;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetDeltaTBaselineCalibrationResponse : MercuryResponse, IMercuryCalibration
    {
        // Default Constructor -- creates default settings

        public SDTCmdGetDeltaTBaselineCalibrationResponse()
        {
            CalPoints = new List<SdtDeltaTBaselineValues>();
        }

        public CalibrationTypes CalibrationType { get { return CalibrationTypes.MERCURY_CALIBRATION_DELTA_T_BL; } }
        public Guid GUID { get; set; }

        public int NumberofPoints { get; set; }
        public List<SdtDeltaTBaselineValues> CalPoints { get; set; }

        // Class methods

        public override void ReadFromBinary(BinaryReader reader, Int32 instrumentVersion)
        {
            // State is reset before reading, so an early return leaves no points from an earlier
            // read, a zero count and the default timestamp.
            CalPoints.Clear();
            this.NumberofPoints = 0;
            this.TimeApplied = default(DateTime);
            base.ReadFromBinary(reader, instrumentVersion);

            // handle scenario where EEPROM is not programmed yet
            if (reader.BaseStream.Length == 0)
            {
                // This branch is taken only when the whole stream is empty. It is not taken when
                // just the bytes after the base data are missing. The Empty GUID then matches the
                // uncalibrated case below.
                this.GUID = Guid.Empty;      // Empty Guid is used to indicate invalid data
                return;
            }

            this.GUID = new Guid(reader.ReadBytes(16));
            if (this.GUID == Guid.Empty)
            {
                // Guid is 0, empty Guid is non-calibrated
                return;
            }

            // Each point takes two 4-byte floats, so a count of 3 consumes 24 bytes after the
            // count. A count of zero or less reads no points.
            this.NumberofPoints = reader.ReadInt32();
            for (int i = 0; i < this.NumberofPoints; i++)
            {
                SdtDeltaTBaselineValues calPoint = new SdtDeltaTBaselineValues { Temp = reader.ReadSingle(), Baseline = reader.ReadSingle() };
                this.CalPoints.Add(calPoint);
            }

            // On older protocol versions there is no timestamp, so TimeApplied keeps the default
            // set above.
            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                this.TimeApplied = DateTime.FromBinary(reader.ReadInt64());
            }
        }

        public override void WriteToBinary(BinaryWriter writer, Int32 instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);

            writer.Write(this.GUID.ToByteArray());

            // Set number of calibration points
            writer.Write(this.NumberofPoints);

            // The count written above is the NumberofPoints property, not CalPoints.Count. Each
            // point is then written as the bytes of its two floats, in the same order they are
            // read.
            foreach (SdtDeltaTBaselineValues calPoint in CalPoints)
            {
                writer.Write(BitConverter.GetBytes(calPoint.Temp));
                writer.Write(BitConverter.GetBytes(calPoint.Baseline));
            }

            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                writer.Write(TimeApplied.ToBinary());
            }
        }

        public override string ToString()
        {
            return nameof(SDTCmdGetDeltaTBaselineCalibrationResponse);
        }

        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);
            SDTCmdGetDeltaTBaselineCalibrationResponse r = o as SDTCmdGetDeltaTBaselineCalibrationResponse;
            CheckParameter.ForAsFailure(r);

            this.GUID = r.GUID;
            this.NumberofPoints = r.NumberofPoints;
            this.CalPoints.Clear();
            this.CalPoints = r.CalPoints.Clone() as List<SdtDeltaTBaselineValues>;

            TimeApplied = r.TimeApplied;
        }

        public override object Clone()
        {
            SDTCmdGetDeltaTBaselineCalibrationResponse r = new SDTCmdGetDeltaTBaselineCalibrationResponse();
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
