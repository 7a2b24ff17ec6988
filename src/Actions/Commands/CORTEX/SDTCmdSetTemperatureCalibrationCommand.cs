/*
 * Carries a temperature calibration table to the instrument as a SET command. It can start empty
 * with a fresh GUID, or be filled from a SDTCmdGetTemperatureCalibrationResponse so a calibration
 * read back can be sent again. WriteToBinary emits the same layout that the response's
 * ReadFromBinary parses: GUID, point count, Correct/Measured pairs, then TimeApplied on protocol
 * v2 and later.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    /// <summary>
    /// This command is created when we want to send the calibration down to the instrument
    /// </summary>
    public class SDTCmdSetTemperatureCalibrationCommand : MercuryCommand, IMercuryCalibrationCommand, ISupportTimeApplied
    {
        /// <summary>
        /// When a calibration is passed, InitWithCalibration supplies the list, count, GUID and
        /// TimeApplied and the early return skips creating a new GUID; otherwise the list starts
        /// empty and a new GUID is made.
        /// </summary>
        public SDTCmdSetTemperatureCalibrationCommand(IMercuryCalibration response = null)
            : base(0x03010005u, InstrumentCommandType.SET, "SDTCmdSetTemperatureCalibrationCommand")
        {
            if (response != null) { InitWithCalibration(response); return; }
            TemperatureTableList = new List<SDTTemperatureOffsetTable>();
            GUID = Guid.NewGuid();
        }

        /// <summary>
        /// Accepts only a SDTCmdGetTemperatureCalibrationResponse and throws ArgumentException for
        /// any other IMercuryCalibration; the table list is cloned from the response, while count,
        /// GUID and TimeApplied are copied as values.
        /// </summary>
        public void InitWithCalibration(IMercuryCalibration response)
        {
            if (!(response is SDTCmdGetTemperatureCalibrationResponse))
                throw new ArgumentException(@"WRONG CALIBRATION PASSED TO DSCCMDSETTEMPERATURECALIBRATION COMMAND!");

            SDTCmdGetTemperatureCalibrationResponse tempResponse = response as SDTCmdGetTemperatureCalibrationResponse;
            TemperatureTableList = tempResponse.TemperatureTableList.Clone() as List<SDTTemperatureOffsetTable>;
            NumberOfPoints = tempResponse.NumberOfPoints;
            GUID = response.GUID;
            TimeApplied = response.TimeApplied;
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
        /// Replaces whichever GUID the constructor made or InitWithCalibration copied;
        /// WriteToBinary sends the GUID current at the time of the call.
        /// </summary>
        public void SetEmptyGuid()
        {
            GUID = Guid.Empty;
        }

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            writer.Write(GUID.ToByteArray());
            // NumberOfPoints is written as stored, not taken from the list count, so it must match
            // the list for a reader that loops NumberOfPoints times; for example, 3 points give 16
            // + 4 + 3 × 8 = 44 bytes after the base, plus 8 for TimeApplied.
            writer.Write(NumberOfPoints);

            if (TemperatureTableList.Count != 0)
            {
                foreach (var it in TemperatureTableList)
                {
                    writer.Write(it.Correct);
                    writer.Write(it.Measured);
                }
            }

            // Older protocol versions receive no TimeApplied, so the message ends right after the
            // last pair.
            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                writer.Write(TimeApplied.ToBinary());
            }
        }

        public override string ToString()
        {
            return "SDTCmdGetTemperatureCalibrationResponse";
        }

        /// <summary>
        /// Get a copy of the input object settings to this object instance.
        /// </summary>
        /// <param name="o">Object to copy setting from </param>
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            SDTCmdSetTemperatureCalibrationCommand newSetTempCalibCommand = o as SDTCmdSetTemperatureCalibrationCommand;
            CheckParameter.ForAsFailure(newSetTempCalibCommand);

            // The GUID is rebuilt from its 16 bytes, so this instance takes the source's
            // identifier instead of keeping its own.
            GUID = new Guid(newSetTempCalibCommand.GUID.ToByteArray());
            NumberOfPoints = newSetTempCalibCommand.NumberOfPoints;

            TemperatureTableList.Clear();
            // The field ends up pointing at a clone of the source's list, not at the source's own
            // list object.
            TemperatureTableList = newSetTempCalibCommand.TemperatureTableList.Clone() as List<SDTTemperatureOffsetTable>;

            TimeApplied = newSetTempCalibCommand.TimeApplied;
        }

        public override object Clone()
        {
            // The parameterless constructor makes an empty list and a new GUID, and CopyFrom then
            // overwrites both with this object's values.
            SDTCmdSetTemperatureCalibrationCommand tmp = new SDTCmdSetTemperatureCalibrationCommand();
            tmp.CopyFrom(this);
            return tmp;
        }

        public DateTime TimeApplied { get; set; }
    }
}
