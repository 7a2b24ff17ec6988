/*
 * Carries the furnace room temperature pair reported by the instrument, together with a GUID and a
 * timestamp. Unlike the room temperature response, ReadFromBinary and WriteToBinary handle
 * TimeApplied with no version check. After the base part, the layout is therefore fixed for every
 * instrument version: a 16-byte GUID, CorrectTemperature, MeasuredTemperature and an 8-byte time,
 * 32 bytes in all.
 */
using System;
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport;

using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetFurnaceRoomTempResponse : MercuryResponse
    {
        public SDTCmdGetFurnaceRoomTempResponse()
        {
            // A new instance gets a fresh GUID, which ReadFromBinary or CopyFrom then overwrite.
            GUID = Guid.NewGuid();
        }

        #region MercuryResponse Members

        public Guid GUID { get; set; }
        public float MeasuredTemperature { get; set; }
        public float CorrectTemperature { get; set; }

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);
            GUID = new Guid(reader.ReadBytes(16));
            // CorrectTemperature comes before MeasuredTemperature on the wire, and WriteToBinary
            // uses the same order. Swapping the order on only one side would exchange the two
            // values.
            CorrectTemperature = reader.ReadSingle();
            MeasuredTemperature = reader.ReadSingle();
            // The time is read with no version check, so the stream must always include the 8-byte
            // DateTime.ToBinary value.
            this.TimeApplied = DateTime.FromBinary(reader.ReadInt64());
        }
        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);

            writer.Write(GUID.ToByteArray()); // binary length = 16
            writer.Write(CorrectTemperature);
            writer.Write(MeasuredTemperature);
            writer.Write(TimeApplied.ToBinary());
        }
        #endregion MercuryResponse Members

        #region ICloneable Members
        public override string ToString()
        {
            return "SDTCmdGetFurnaceRoomTempResponse";
        }
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            SDTCmdGetFurnaceRoomTempResponse casted = o as SDTCmdGetFurnaceRoomTempResponse;
            CheckParameter.ForAsFailure(casted);
            this.CorrectTemperature = casted.CorrectTemperature;
            this.GUID = casted.GUID;
            this.MeasuredTemperature = casted.MeasuredTemperature;
            this.TimeApplied = casted.TimeApplied;
        }

        public override object Clone()
        {
            // CopyFrom replaces the GUID the constructor generated, so the clone keeps the source
            // GUID.
            SDTCmdGetFurnaceRoomTempResponse response = new SDTCmdGetFurnaceRoomTempResponse();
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
