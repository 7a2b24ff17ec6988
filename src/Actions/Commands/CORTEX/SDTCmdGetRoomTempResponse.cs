/*
 * Carries the room temperature calibration: a GUID plus the correct and measured temperatures,
 * with a timestamp on newer protocol versions. ReadFromBinary and WriteToBinary share one layout
 * after the base part: a 16-byte GUID, CorrectTemperature, MeasuredTemperature, then an 8-byte
 * time only when the version is at least MercuryCommunication_v2.kVersion.
 * SDTCmdSetRoomTempCommand.InitWithCalibration accepts only this type and takes its
 * CorrectTemperature.
 */
using System;
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport;

using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetRoomTempResponse : MercuryResponse, IMercuryCalibration, ISupportTimeApplied
    {
        public SDTCmdGetRoomTempResponse()
        {
            // Instances built locally get a fresh GUID; a read or CopyFrom replaces it.
            GUID = Guid.NewGuid();
        }

        #region MercuryResponse Members

        #region IMercuryCalibration Members
        public Guid GUID { get; set; }
        public float MeasuredTemperature { get; set; }
        public float CorrectTemperature { get; set; }

        public CalibrationTypes CalibrationType
        {
            get { return CalibrationTypes.SDT_ROOM_TEMP_CALIBRATION; }
        }
        #endregion IMercuryCalibration Members

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);
            // Unlike the table calibrations, there is no early exit for an empty stream or
            // Guid.Empty; all fields are read every time.
            GUID = new Guid(reader.ReadBytes(16));
            CorrectTemperature = reader.ReadSingle();
            MeasuredTemperature = reader.ReadSingle();
            // On older versions TimeApplied is left untouched, so a reused instance keeps whatever
            // time it held before.
            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                this.TimeApplied = DateTime.FromBinary(reader.ReadInt64());
            }
        }
        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);

            writer.Write(GUID.ToByteArray()); // binary length = 16            
            writer.Write(CorrectTemperature);
            writer.Write(MeasuredTemperature);
            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                writer.Write(TimeApplied.ToBinary());
            }
        }
        #endregion MercuryResponse Members

        #region ICloneable Members
        public override string ToString()
        {
            return "SDTCmdGetRoomTempResponse";
        }
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            SDTCmdGetRoomTempResponse casted = o as SDTCmdGetRoomTempResponse;
            CheckParameter.ForAsFailure(casted);
            this.CorrectTemperature = casted.CorrectTemperature;
            this.GUID = casted.GUID;
            this.MeasuredTemperature = casted.MeasuredTemperature;
            this.TimeApplied = casted.TimeApplied;
        }

        public override object Clone()
        {
            SDTCmdGetRoomTempResponse response = new SDTCmdGetRoomTempResponse();
            response.CopyFrom(this);
            return response;
        }

        /// <summary>
        /// The time the calibration was applied or seen by the instrument.
        /// </summary>
        public DateTime TimeApplied { get; set; }

        /// <summary>
        /// Always returns true; nothing in this class checks the values.
        /// </summary>
        public bool IsValid { get { return true; } }
        #endregion ICloneable Members
    }
}
