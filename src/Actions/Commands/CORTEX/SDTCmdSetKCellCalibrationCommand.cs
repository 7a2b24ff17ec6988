/*
 * Defines the row type (cell constant and temperature) and the SET command that writes a table of
 * those rows to the instrument. The command starts either with no rows and a new GUID or from an
 * SDTCmdGetKCellCalibrationResponse, taking its GUID, cloned list and applied time. SetEmptyGuid
 * can then clear the GUID. Its WriteToBinary layout matches the K-cell get response's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalroVex.MercuryDeviceSupport;
using CalroVex.InstrumentSupport;
using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    /// <summary>
    /// A two-float calibration point; CopyFrom copies both values and Clone returns a new point
    /// filled that way.
    /// </summary>
    public class SdtEnthalpyTable : ICloneable, IDeepCopyableFrom
    {
        public float CellConstant { get; set; }
        public float Temperature { get; set; }

        #region ICloneable/IDeepCopyableFrom Members

        public void CopyFrom(object o)
        {
            CheckParameter.ForNull(o, "SdtEnthalpyTable.CopyFrom");
            SdtEnthalpyTable c = o as SdtEnthalpyTable;
            CheckParameter.ForAsFailure(c, "c");
            CellConstant = c.CellConstant;
            Temperature = c.Temperature;
        }

        public object Clone()
        {
            SdtEnthalpyTable obj = new SdtEnthalpyTable();
            obj.CopyFrom(this);
            return obj;
        }

        #endregion

    }

    public class SDTCmdSetKCellCalibrationCommand : MercuryCommand, IMercuryCalibrationCommand, ISupportTimeApplied
    {
        // PROPERTIES
        public Guid GUID { get; set; }

        /// <summary>
        /// If we don't have the table, we want to send an empty guid, so the instrument won't try to ramp
        /// </summary>
        public void SetEmptyGuid()
        {
            // WriteToBinary still writes the row count and rows after an empty GUID; only the GUID
            // bytes change.
            GUID = Guid.Empty;
        }

        public List<SdtEnthalpyTable> TemperatureTableList { get; set; }

        // CONSTRUCTORS

        public SDTCmdSetKCellCalibrationCommand( IMercuryCalibration response = null ) : base( (uint)CommandCodes.SDTCmdSetKCellCalibrationCommand, InstrumentCommandType.SET, "SDTCmdSetKCellCalibrationCommand" )
        {
            if ( response != null )
            {
                // Any argument that isn't the K-cell get response causes InitWithCalibration to
                // throw ArgumentException out of the constructor.
                InitWithCalibration( response );
            }
            else
            {
                TemperatureTableList = new List<SdtEnthalpyTable>();
                GUID = Guid.NewGuid(); // RAMP REQUEST NEEDS THIS TO BE DIFFERENT FOR THE COMMAND QUEUE TO SEND IT.
            }
        }

        // PUBLIC METHODS

        public void InitWithCalibration( IMercuryCalibration response )
        {
            if ( response is SDTCmdGetKCellCalibrationResponse )
            {
                SDTCmdGetKCellCalibrationResponse cmdResponse = ( response as SDTCmdGetKCellCalibrationResponse );
                // The response's GUID is reused rather than regenerated, so the command carries
                // the same identifier the response held.
                TemperatureTableList = cmdResponse.TemperatureTableList.Clone() as List<SdtEnthalpyTable>;
                GUID = response.GUID;
                TimeApplied = response.TimeApplied;
            }
            else
            {
                throw new ArgumentException( "WRONG CALIBRATION PASSED TO DSCCMDSETTEMPERATURECALIBRATION COMMAND!" );
            }
        }

        public override void WriteToBinary( System.IO.BinaryWriter writer, int instrumentVersion )
        {
            base.WriteToBinary(writer, instrumentVersion);
            writer.Write( GUID.ToByteArray() );
            // Row count goes out as a UInt32 and each row as two 4-byte floats; three rows on v2
            // give 16+4+24+8 = 52 bytes after the base payload. The count is written even when it
            // is 0.
            writer.Write( (UInt32)TemperatureTableList.Count );
            if ( TemperatureTableList.Count > 0 )
            {
                foreach ( SdtEnthalpyTable row in TemperatureTableList )
                {
                    writer.Write( row.CellConstant );
                    writer.Write( row.Temperature );
                }
            }

            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                writer.Write(TimeApplied.ToBinary());
            }
        }

        public override string ToString() { return "SDTCmdSetKCellCalibrationCommand"; }

        public override void CopyFrom( object o )
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o, "SDTCmdSetKCellCalibrationCommand.CopyFrom");
            var c = o as SDTCmdSetKCellCalibrationCommand;
            CheckParameter.ForAsFailure(c, "c");
            GUID = new Guid(c.GUID.ToByteArray());
            // Clone reaches this with the empty list from the parameterless constructor; that list
            // is cleared and then replaced by a copy of the source's list.
            TemperatureTableList.Clear();
            TemperatureTableList = c.TemperatureTableList.Clone() as List<SdtEnthalpyTable>;
            TimeApplied = c.TimeApplied;
        }

        public override object Clone()
        {
            // The new GUID from the parameterless constructor is overwritten by CopyFrom with the
            // source's GUID.
            var obj = new SDTCmdSetKCellCalibrationCommand();
            obj.CopyFrom(this);
            return obj;
        }

        #region ISupportTimeApplied Members

        public DateTime TimeApplied { get; set; }

        #endregion
    }
}
