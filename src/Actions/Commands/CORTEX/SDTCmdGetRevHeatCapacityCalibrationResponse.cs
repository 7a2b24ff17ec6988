/*
 * Holds the reversing heat capacity calibration as a table of temperature and Cp pairs and
 * converts it to and from the wire form. After the base part, ReadFromBinary resets the table, the
 * row count and the time, then reads a GUID, a row count and two floats per row. WriteToBinary
 * mirrors that layout. RevHeatCapacityTableRows is kept apart from the list and is the value
 * written as the count, so the two must agree for the output to read back correctly.
 * SDTCmdSetRevHeatCapacityCalibrationCommand takes its data from this class.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport;

using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetRevHeatCapacityCalibrationResponse : MercuryResponse, IMercuryCalibration, ISupportTimeApplied
    {
        public SDTCmdGetRevHeatCapacityCalibrationResponse()
        {
            RevHeatCapacityTable = new List<HeatCapacityValues>();
        }

        #region IMercuryCalibration Members

        public CalibrationTypes CalibrationType
        {
            get { return CalibrationTypes.SDT_REV_HEAT_CAPACITY_CALIBRATION; }
        }

        public Guid GUID { get; set; }
        public List<HeatCapacityValues> RevHeatCapacityTable { get; set; }
        /// <summary>
        /// The row count is stored apart from RevHeatCapacityTable. ReadFromBinary sets it from the
        /// stream, and WriteToBinary writes it as the count.
        /// </summary>
        public int RevHeatCapacityTableRows { get; set; }
        #endregion IMercuryCalibration Members

        #region MercuryResponse Members

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);
            // These resets come after the base read. An early return therefore leaves an empty
            // table, zero rows and the default time.
            RevHeatCapacityTable.Clear();
            this.RevHeatCapacityTableRows = 0;
            this.TimeApplied = default(DateTime);

            // An empty stream means no calibration data; GUID becomes Guid.Empty and nothing else
            // is read.
            if (reader.BaseStream.Length == 0)
            {
                GUID = Guid.Empty;
                return;
            }
            GUID = new Guid(reader.ReadBytes(16));
            // When the stored GUID equals Guid.Empty, no rows follow, so reading stops here.
            if (GUID == Guid.Empty)
            {
                return;
            }
            // The unsigned count is cast to int. A value above int.MaxValue would become negative,
            // and the loop below would then read no rows.
            this.RevHeatCapacityTableRows = (Int32)reader.ReadUInt32();
            this.RevHeatCapacityTable = new List<HeatCapacityValues>();
            // Each row takes 8 bytes, Temp then Cp. For example, 3 rows take 24 bytes before any
            // timestamp.
            for (int row = 0; row < this.RevHeatCapacityTableRows; row++)
            {
                HeatCapacityValues hcv = new HeatCapacityValues();
                hcv.Temp = reader.ReadSingle();
                hcv.Cp = reader.ReadSingle();
                this.RevHeatCapacityTable.Add(hcv);
            }
            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                this.TimeApplied = DateTime.FromBinary(reader.ReadInt64());
            }
        }
        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            writer.Write(GUID.ToByteArray());

            // This writes the stored row count, not RevHeatCapacityTable.Count, so both must be
            // updated whenever the table is edited.
            writer.Write(RevHeatCapacityTableRows);
            
            foreach (HeatCapacityValues hcv in RevHeatCapacityTable)
            {
                writer.Write(hcv.Temp);
                writer.Write(hcv.Cp);
            }
            // The 8-byte timestamp is written only for MercuryCommunication_v2.kVersion or later,
            // matching the condition in ReadFromBinary.
            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                writer.Write(TimeApplied.ToBinary());
            }
        }

        #endregion MercuryResponse Members

        #region ICloneable Members
        public override string ToString()
        {
            return "SDTCmdGetRevHeatCapacityCalibrationResponse";
        }
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            SDTCmdGetRevHeatCapacityCalibrationResponse casted = o as SDTCmdGetRevHeatCapacityCalibrationResponse;
            CheckParameter.ForAsFailure(casted);
            this.GUID = casted.GUID;
            this.RevHeatCapacityTable = casted.RevHeatCapacityTable.Clone() as List<HeatCapacityValues>;
            this.RevHeatCapacityTableRows = casted.RevHeatCapacityTableRows;
            this.TimeApplied = casted.TimeApplied;
        }

        public override object Clone()
        {
            SDTCmdGetRevHeatCapacityCalibrationResponse response = new SDTCmdGetRevHeatCapacityCalibrationResponse();
            response.CopyFrom(this);
            return response;
        }
        
        /// <summary>
        /// The time the calibration was applied or seen by the instrument.
        /// </summary>
        public DateTime TimeApplied { get; set; }

        /// <summary>
        /// Always returns true; nothing in this class checks the table.
        /// </summary>
        public bool IsValid { get { return true; } }

        #endregion ICloneable Members
    }
}
