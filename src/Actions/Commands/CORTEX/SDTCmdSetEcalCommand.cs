/*
 * A SET command that sends three offsets (reference temperature, delta-T, furnace temperature) to
 * the instrument with a GUID and, on v2+, an applied time. It can be built empty with a fresh GUID
 * and zero offsets, or seeded from an SDTCmdGetEcalResponse; either way it ends up with a newly
 * generated GUID. WriteToBinary produces the same layout as the Ecal response.
 */
using System;
using CalroVex.MercuryDeviceSupport;
using CalroVex.InstrumentSupport;
using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdSetEcalCommand : MercuryCommand, IMercuryCalibrationCommand, ISupportTimeApplied
    {
        // PROPERTIES
        public Guid GUID { get; set; }
        public float ReferenceTemperatureOffset { get; set; }
        public float DeltaTOffset { get; set; }
        public float FurnaceTemperatureOffset { get; set; }

        // CONSTRUCTORS

        public SDTCmdSetEcalCommand( IMercuryCalibration response = null ) : base( (uint)CommandCodes.SDTCmdSetEcalCommand, InstrumentCommandType.SET, "SDTCmdSetEcalCommand" )
        {
            if ( response != null )
            {
                InitWithCalibration( response );
            }
            else
            {
                // TimeApplied stays at default(DateTime), which WriteToBinary still sends on v2+.
                GUID = Guid.NewGuid();
            }
        }

        // PUBLIC METHODS

        public void InitWithCalibration( IMercuryCalibration response )
        {
            // Only the Ecal get response is accepted; any other calibration type throws, including
            // when passed to the constructor.
            if ( response is SDTCmdGetEcalResponse )
            {
                SDTCmdGetEcalResponse cmdResponse = ( response as SDTCmdGetEcalResponse );
                ReferenceTemperatureOffset = cmdResponse.ReferenceTemperatureOffset;
                DeltaTOffset = cmdResponse.DeltaTOffset;
                FurnaceTemperatureOffset = cmdResponse.FurnaceTemperatureOffset;
                GUID = Guid.NewGuid(); // RAMP REQUEST NEEDS THIS TO BE DIFFERENT FOR THE COMMAND QUEUE TO SEND IT.
                // The applied time is carried over unchanged even though the GUID is new.
                TimeApplied = response.TimeApplied;
            }
            else
            {
                throw new ArgumentException( "WRONG CALIBRATION PASSED TO SDTCmdSetEcalCommand!" );
            }
        }

        public override void WriteToBinary( System.IO.BinaryWriter writer, int instrumentVersion )
        {
            base.WriteToBinary(writer, instrumentVersion);

            // 16 GUID bytes and three floats make 28 bytes after the base payload, 36 with the v2+
            // timestamp.
            writer.Write(GUID.ToByteArray());
            writer.Write(ReferenceTemperatureOffset);
            writer.Write(DeltaTOffset);
            writer.Write(FurnaceTemperatureOffset);

            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                writer.Write(TimeApplied.ToBinary());
            }
        }

        public override string ToString() { return "SDTCmdSetEcalCommand"; }

        public override void CopyFrom( object o )
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o, "SDTCmdSetEcalCommand.CopyFrom");
            var c = o as SDTCmdSetEcalCommand;
            CheckParameter.ForAsFailure(c, "c");
            GUID = c.GUID;
            ReferenceTemperatureOffset = c.ReferenceTemperatureOffset;
            DeltaTOffset = c.DeltaTOffset;
            FurnaceTemperatureOffset = c.FurnaceTemperatureOffset;
            TimeApplied = c.TimeApplied;
        }

        public override object Clone()
        {
            // The parameterless constructor's fresh GUID is replaced by CopyFrom, so a clone
            // carries the same GUID as its source.
            var obj = new SDTCmdSetEcalCommand();
            obj.CopyFrom(this);
            return obj;
        }

        public DateTime TimeApplied { get; set; }
    }
}
