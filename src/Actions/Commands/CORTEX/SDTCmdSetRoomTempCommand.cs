/*
 * Builds the SET request that sends a room temperature correction to the instrument. It carries a
 * GUID and CorrectTemperature and can be seeded from a SDTCmdGetRoomTempResponse, from which it
 * takes only CorrectTemperature and TimeApplied. WriteToBinary sends the GUID, the 4-byte
 * correction, and TimeApplied only on MercuryCommunication_v2.kVersion or later.
 */
using System;
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport;

using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdSetRoomTempCommand : MercuryCommand, IMercuryCalibrationCommand, ISupportTimeApplied
    {
        public SDTCmdSetRoomTempCommand(IMercuryCalibration response = null)
             : base(0x0301000Du,
             InstrumentCommandType.SET,
             "SDTCmdSetRoomTempCommand")
        {
            if (response != null)
            {
                InitWithCalibration(response);
            }
            else
            {
                // Without a source, CorrectTemperature stays 0 until it is set.
                GUID = Guid.NewGuid();
            }
        }

        public void InitWithCalibration(IMercuryCalibration response)
        {
            // Only SDTCmdGetRoomTempResponse is accepted. Any other IMercuryCalibration, or null
            // passed directly, throws ArgumentException.
            if (!(response is SDTCmdGetRoomTempResponse))
            {
                throw new ArgumentException("WRONG CALIBRATION PASSED TO SDTCmdSetEcalCommand!");
            }
            SDTCmdGetRoomTempResponse cal = response as SDTCmdGetRoomTempResponse;
            this.CorrectTemperature = cal.CorrectTemperature;
            // A new GUID is generated here instead of reusing the response's, so each seeded
            // command carries its own GUID.
            GUID = Guid.NewGuid();
            TimeApplied = response.TimeApplied;
        }

        #region IMercuryCalibrationCommand Members

        public Guid GUID { get; set; }
        public float CorrectTemperature { get; set; }
        #endregion IMercuryCalibrationCommand Members

        #region MercuryCommand Overrides

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            writer.Write(GUID.ToByteArray());
            // Only the correct temperature is sent; the measured value from the response has no
            // place in this payload.
            writer.Write(this.CorrectTemperature);
            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                writer.Write(TimeApplied.ToBinary());
            }
        }

        #endregion MercuryCommand Overrides

        #region ICloneable Members
        public override string ToString()
        {
            return "SDTCmdSetRoomTempCommand";
        }
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            SDTCmdSetRoomTempCommand casted = o as SDTCmdSetRoomTempCommand;
            CheckParameter.ForAsFailure(casted);
            this.GUID = casted.GUID;
            this.CorrectTemperature = casted.CorrectTemperature;
            this.TimeApplied = casted.TimeApplied;
        }

        public override object Clone()
        {
            SDTCmdSetRoomTempCommand clone = new SDTCmdSetRoomTempCommand();
            // CopyFrom overwrites the GUID made by the parameterless constructor, so the clone
            // keeps the source GUID.
            clone.CopyFrom(this);
            return clone;
        }

        /// <summary>
        /// The time the calibration was applied or seen by the instrument.
        /// </summary>
        public DateTime TimeApplied { get; set; }
        #endregion ICloneable Members
    }
}
