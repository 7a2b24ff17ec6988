/*
 * Holds the dual delta T calibration table returned by the instrument and converts it to and from
 * the binary wire form. ReadFromBinary resets the list and TimeApplied, lets the base read its
 * part, then reads a 16-byte GUID, a 4-byte row count and three floats per row. WriteToBinary
 * emits the same layout, so the two methods must change together. An empty stream, or a GUID equal
 * to Guid.Empty, ends the read early with no rows. TimeApplied is on the wire only when the
 * instrument version is at least MercuryCommunication_v2.kVersion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport;

using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetDualDeltaTCalibrationResponse : MercuryResponse, IMercuryCalibration, ISupportTimeApplied
    {
        public SDTCmdGetDualDeltaTCalibrationResponse()
        {
            DualDeltaTList = new List<SDTDualDeltaTPoints>();
        }

        #region IMercuryCalibration Members

        public CalibrationTypes CalibrationType
        {
            get { return CalibrationTypes.SDT_DUAL_DELTA_T_CALIBRATION; }
        }

        public Guid GUID { get; set; }

        #endregion IMercuryCalibration Members

        /// <summary>
        /// Rows are kept in wire order. ReadFromBinary empties this list before decoding, so a
        /// reused instance does not keep rows from an earlier read.
        /// </summary>
        public List<SDTDualDeltaTPoints> DualDeltaTList { get; set; }

        #region MercuryResponse Members

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            // The reset comes first so that either early return below leaves no stale rows or time
            // from a previous read.
            DualDeltaTList.Clear();
            this.TimeApplied = default(DateTime);

            base.ReadFromBinary(reader, instrumentVersion);

            // An empty stream means no calibration data. GUID becomes Guid.Empty and the list
            // stays empty.
            if (reader.BaseStream.Length == 0)
            {
                GUID = Guid.Empty;
                return;
            }
            GUID = new Guid(reader.ReadBytes(16));
            // When the stored GUID equals Guid.Empty, no row count or rows are read, so reading
            // stops here.
            if (GUID == Guid.Empty)
            {
                return;
            }
            // The count is read as an unsigned 4-byte value, the same width as the int that
            // WriteToBinary writes. For example, a count of 2 is followed by 24 bytes of floats (2
            // rows × 3 floats × 4 bytes).
            uint listLen = reader.ReadUInt32();
            for (int i = 0; i < listLen; i++)
            {
                SDTDualDeltaTPoints point = new SDTDualDeltaTPoints
                {
                    Temperature = reader.ReadSingle(),
                    SampleDeltaT = reader.ReadSingle(),
                    ReferenceDeltaT = reader.ReadSingle()
                };

                DualDeltaTList.Add(point);
            }
            // Older protocol versions carry no timestamp. In that case TimeApplied keeps the
            // default it was reset to above.
            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                this.TimeApplied = DateTime.FromBinary(reader.ReadInt64());
            }
        }
        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            writer.Write(GUID.ToByteArray());
            // The count is written even when it is zero, so a reader always finds the 4-byte
            // length right after the GUID.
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
        #endregion MercuryResponse Members

        #region ICloneable Members
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (var row in DualDeltaTList)
            {
                // Each row adds its temperature, sample delta T and reference delta T to a single
                // line of text.
                sb.Append(" Row: Temp = " + row.Temperature.ToString() + " SampleDeltaT=  " + row.SampleDeltaT.ToString() + " RefDeltaT= " + row.ReferenceDeltaT.ToString());
            }
            return "SDTCmdGetDualWeightCalibrationResponse:" + sb;
        }
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            SDTCmdGetDualDeltaTCalibrationResponse casted = o as SDTCmdGetDualDeltaTCalibrationResponse;
            CheckParameter.ForAsFailure(casted);

            this.GUID = new Guid(casted.GUID.ToByteArray());
            this.DualDeltaTList = casted.DualDeltaTList.Clone() as List<SDTDualDeltaTPoints>;
            this.TimeApplied = casted.TimeApplied;
        }

        public override object Clone()
        {
            SDTCmdGetDualDeltaTCalibrationResponse response = new SDTCmdGetDualDeltaTCalibrationResponse();
            response.CopyFrom(this);
            return response;
        }

        /// <summary>
        /// The time the calibration was applied or seen by the instrument.
        /// </summary>
        public DateTime TimeApplied { get; set; }

        /// <summary>
        /// Always returns true; nothing in this class checks the rows.
        /// </summary>
        public bool IsValid { get { return true; } }

        #endregion ICloneable Members
    }
}
