/*
 * Builds the SET request for the reversing heat capacity table. Unlike the response, it holds the
 * table as a flat byte list. InitWithCalibration packs each HeatCapacityValues row into 8 bytes,
 * Temp then Cp, with BitConverter, and copies the separate row count, GUID and time. WriteToBinary
 * sends the GUID, the row count, the raw bytes with no length prefix, and TimeApplied on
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
    public class SDTCmdSetRevHeatCapacityCalibrationCommand : MercuryCommand, IMercuryCalibrationCommand, ISupportTimeApplied
    {
        public SDTCmdSetRevHeatCapacityCalibrationCommand(IMercuryCalibration response = null)
               : base(0x0301000Eu,
               InstrumentCommandType.SET,
               "SDTCmdSetRevHeatCapacityCalibrationCommand")
        {
            if (response != null)
            {
                InitWithCalibration(response);
            }
            else
            {
                // The empty byte list lets WriteToBinary and CopyFrom work when no calibration is
                // given. RevHeatCapacityTableRows stays 0 in that case.
                RevHeatCapacityTable = new List<byte>();
                GUID = Guid.NewGuid();
            }
        }
        public void InitWithCalibration(IMercuryCalibration response)
        {
            // Only the matching response type is accepted. Any other IMercuryCalibration, or null
            // passed directly, throws ArgumentException.
            if (!(response is SDTCmdGetRevHeatCapacityCalibrationResponse))
            {
                throw new ArgumentException("WRONG CALIBRATION PASSED TO DSCCmdSetRevHeatCapacityCalibrationCommand COMMAND!");
            }
            SDTCmdGetRevHeatCapacityCalibrationResponse cal = response as SDTCmdGetRevHeatCapacityCalibrationResponse;
            // The row count comes from the response's stored value, not from the length of its
            // list.
            this.RevHeatCapacityTableRows = cal.RevHeatCapacityTableRows;
            this.RevHeatCapacityTable = new List<byte>();
            foreach (HeatCapacityValues hcv in cal.RevHeatCapacityTable)
            {
                // BitConverter.GetBytes gives 4 bytes per float in the machine's byte order. For
                // example, 2 rows yield 16 bytes.
                this.RevHeatCapacityTable.AddRange(BitConverter.GetBytes(hcv.Temp));
                this.RevHeatCapacityTable.AddRange(BitConverter.GetBytes(hcv.Cp));
            }
            GUID = response.GUID;
            TimeApplied = response.TimeApplied;
        }

        #region IMercuryCalibrationCommand Members

        public Guid GUID { get; set; }
        /// <summary>
        /// Flat bytes, 8 per row; the length is RevHeatCapacityTableRows × 8 when filled by
        /// InitWithCalibration.
        /// </summary>
        public List<byte> RevHeatCapacityTable { get; set; }
        public int RevHeatCapacityTableRows { get; set; }
        #endregion IMercuryCalibrationCommand Members

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            writer.Write(GUID.ToByteArray());
            writer.Write(this.RevHeatCapacityTableRows);
            // Write(byte[]) emits the bytes with no length prefix. The row count written just
            // before tells the reader how many 8-byte rows follow.
            writer.Write(this.RevHeatCapacityTable.ToArray());
            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                writer.Write(TimeApplied.ToBinary());
            }
        }
        #region ICloneable Members
        public override string ToString()
        {
            return "SDTCmdSetRevHeatCapacityCalibrationCommand";
        }
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            SDTCmdSetRevHeatCapacityCalibrationCommand casted = o as SDTCmdSetRevHeatCapacityCalibrationCommand;
            CheckParameter.ForAsFailure(casted);
            this.GUID = new Guid(casted.GUID.ToByteArray());
            // Clear and AddRange work on this instance's own list, which the parameterless
            // constructor created.
            this.RevHeatCapacityTable.Clear();
            this.RevHeatCapacityTable.AddRange(casted.RevHeatCapacityTable);
            this.RevHeatCapacityTableRows = casted.RevHeatCapacityTableRows;
            this.TimeApplied = casted.TimeApplied;
        }

        public override object Clone()
        {
            SDTCmdSetRevHeatCapacityCalibrationCommand response = new SDTCmdSetRevHeatCapacityCalibrationCommand();
            response.CopyFrom(this);
            return response;
        }
        
        /// <summary>
        /// The time the calibration was applied or seen by the instrument.
        /// </summary>
        public DateTime TimeApplied { get; set; }
        #endregion ICloneable Members
    }
}
