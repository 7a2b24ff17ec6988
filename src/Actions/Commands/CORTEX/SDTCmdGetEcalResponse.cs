/*
 * Carries three float offsets (reference temperature, delta-T, furnace temperature) with a GUID
 * and, for protocol v2 and later, the time they were applied. ReadFromBinary and WriteToBinary use
 * the same fixed layout, and CopyFrom copies every field so Clone yields an equal, separate
 * object. IsValid and CalibrationType are constant, reporting a temperature calibration that is
 * always valid.
 */
using System;
using System.IO;
using CalroVex.MercuryDeviceSupport;
using CalroVex.InstrumentSupport;
using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetEcalResponse : MercuryResponse, IMercuryCalibration, ISupportTimeApplied
    {
        // PROPERTIES
        public Guid GUID { get; set; }
        public float ReferenceTemperatureOffset { get; set; }
        public float DeltaTOffset { get; set; }
        public float FurnaceTemperatureOffset { get; set; }
        public CalibrationTypes CalibrationType
        {
            get { return CalibrationTypes.TempCalibration; }
        }

        // CONSTRUCTORS
        public SDTCmdGetEcalResponse()
        {
 
            GUID = Guid.NewGuid(); // RAMP REQUEST NEEDS THIS TO BE DIFFERENT FOR THE COMMAND QUEUE TO SEND IT.
        }

        // PUBLIC METHODS
        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);
            // This replaces the GUID made by the constructor; unlike the table responses there is
            // no empty-stream or empty-GUID branch, so all three offsets are always read.
            GUID = new Guid( reader.ReadBytes(16));
            ReferenceTemperatureOffset = reader.ReadSingle();
            DeltaTOffset = reader.ReadSingle();
            FurnaceTemperatureOffset = reader.ReadSingle();

            // On older versions TimeApplied is not reset here, so it keeps whatever value it had
            // before the read.
            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                TimeApplied = DateTime.FromBinary(reader.ReadInt64());
            }
        }

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);

            // Layout after the base payload: 16 GUID bytes, three 4-byte floats, then an 8-byte
            // DateTime.ToBinary value for v2+, i.e. 36 bytes, or 28 on older versions.
            writer.Write( GUID.ToByteArray() );
            writer.Write( ReferenceTemperatureOffset );
            writer.Write( DeltaTOffset );
            writer.Write( FurnaceTemperatureOffset );

            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                writer.Write( TimeApplied.ToBinary() );
            }
        }

        public override string ToString() { return "SDTCmdGetEcalResponse"; }

        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o, "SDTCmdGetEcalResponse.CopyFrom");
            var c = o as SDTCmdGetEcalResponse;
            CheckParameter.ForAsFailure(c, "c");
            GUID = c.GUID;
            ReferenceTemperatureOffset = c.ReferenceTemperatureOffset;
            DeltaTOffset = c.DeltaTOffset;
            FurnaceTemperatureOffset = c.FurnaceTemperatureOffset;
            TimeApplied = c.TimeApplied;
        }

        public override object Clone()
        {
            var obj = new SDTCmdGetEcalResponse();
            obj.CopyFrom(this);
            return obj;
        }

        #region ISupportTimeApplied Members

        public DateTime TimeApplied { get; set; }

        #endregion


        #region IMercuryCalibration Implementation

        public bool IsValid
        {
            get { return true; }  // SINCE THERE IS NO CONSEQUENCE TO OFFSET NOT BEING VALID
        }

        #endregion
    }
}
