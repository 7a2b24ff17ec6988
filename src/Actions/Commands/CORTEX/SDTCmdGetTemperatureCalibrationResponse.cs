using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    /// <summary>
    /// Multi-point temperature calibration. An empty GUID means there is no table, and nothing
    /// after the GUID is read.
    /// </summary>
    public class SDTCmdGetTemperatureCalibrationResponse : MercuryResponse, IMercuryCalibration, ISupportTimeApplied
    {
        public SDTCmdGetTemperatureCalibrationResponse()
        {
            TemperatureTableList = new List<SDTTemperatureOffsetTable>();
        }

        /// <summary>
        /// Calibration type of this response
        /// </summary>
        public CalibrationTypes CalibrationType
        {
            get { return CalibrationTypes.SDT_TEMPERATURE; }
        }

        /// <summary>
        /// Calibration guid
        /// </summary>
        public Guid GUID { get; set; }

        /// <summary>
        /// Number of temperature calibration points followed by the temperature calibration table.
        /// </summary>
        public uint NumberOfPoints { get; set; }
        /// <summary>
        /// Temperature offset table
        /// </summary>
        public List<SDTTemperatureOffsetTable> TemperatureTableList { get; set; }

        /// <summary>
        /// Read from the BinaryReader and populate the this object with
        /// the values expected from the binary command.
        /// </summary>
        /// <param name="reader">BinaryReader that contains the required data</param>
        /// <param name="instrumentVersion">The version of the caller of this function!</param>
        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            // clear out old data
            TemperatureTableList.Clear();
            // These are reset before any read so that a reused instance, especially one that
            // returns early below, keeps no points or time from an earlier read.
            NumberOfPoints = 0;
            TimeApplied = default(DateTime);

            // Read In the command bytes
            base.ReadFromBinary(reader, instrumentVersion);

            // This checks the whole stream length, so it fires only when the stream has no bytes
            // at all. That case is treated as no calibration.
            if (reader.BaseStream.Length == 0)
            {
                GUID = Guid.Empty;
                return;
            }

            GUID = new Guid(reader.ReadBytes(16));

            // An empty GUID ends the payload. Reading the count here would consume bytes that are
            // not there.
            if (GUID == Guid.Empty)
            {
                return;
            }

            // The count drives the loop with no upper bound. Each point is 8 bytes, Correct then
            // Measured, so 5 points read 40 bytes. A short stream makes the reader throw
            // EndOfStreamException.
            NumberOfPoints = reader.ReadUInt32();

            for (uint i = 0; i < NumberOfPoints; i++)
            {
                SDTTemperatureOffsetTable tempTable = new SDTTemperatureOffsetTable();
                tempTable.Correct = reader.ReadSingle();
                tempTable.Measured = reader.ReadSingle();
                TemperatureTableList.Add(tempTable);
            }

            // The 8-byte apply time is present only from v2 on. Otherwise it stays at the default
            // set above.
            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                TimeApplied = DateTime.FromBinary(reader.ReadInt64());
            }

        }

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            writer.Write(GUID.ToByteArray());
            // NumberOfPoints is written as stored, not taken from the list. Keep it equal to
            // TemperatureTableList.Count, because the reader loops over this value.
            writer.Write(NumberOfPoints);

            if (TemperatureTableList.Count != 0)
            {
                foreach (var it in TemperatureTableList)
                {
                    writer.Write(it.Correct);
                    writer.Write(it.Measured);
                }
            }

            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                writer.Write(TimeApplied.ToBinary());
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (var it in TemperatureTableList)
            {
                // "Known" labels the Correct value.
                sb.Append(" Measured: " + it.Measured.ToString() + " Known: " + it.Correct.ToString());
            }
            return "SDTCmdGetTemperatureCalibrationResponse:" + sb;
        }

        /// <summary>
        /// Get a copy of the input object settings to this object instance.
        /// </summary>
        /// <param name="o">Object to copy setting from</param>
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            SDTCmdGetTemperatureCalibrationResponse tempResponse = o as SDTCmdGetTemperatureCalibrationResponse;
            CheckParameter.ForAsFailure(tempResponse);

            GUID = new Guid(tempResponse.GUID.ToByteArray());
            NumberOfPoints = tempResponse.NumberOfPoints;

            TemperatureTableList = tempResponse.TemperatureTableList.Clone() as List<SDTTemperatureOffsetTable>;
            TimeApplied = tempResponse.TimeApplied;
        }

        public override object Clone()
        {
            SDTCmdGetTemperatureCalibrationResponse tmp = new SDTCmdGetTemperatureCalibrationResponse();
            tmp.CopyFrom(this);
            return tmp;
        }

        public DateTime TimeApplied { get; set; }
        /// <summary>
        /// Always true; the table contents are never checked.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return true;
            }
        }
    }
}
