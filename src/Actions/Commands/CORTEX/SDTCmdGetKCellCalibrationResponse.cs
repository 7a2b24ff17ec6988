/*
 * Holds an enthalpy calibration table as a response: a GUID, a list of cell-constant/temperature
 * rows, and for protocol v2 and later the time applied. It follows the same read/write scheme as
 * the dual-weight response, but with two-float rows. ReadFromBinary starts from a cleared state
 * and treats an empty stream or an empty GUID as having no table. CopyFrom takes the copy's list
 * from Clone on the source's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using CalroVex.MercuryDeviceSupport;
using CalroVex.InstrumentSupport;
using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetKCellCalibrationResponse : MercuryResponse, IMercuryCalibration, ISupportTimeApplied
    {
        // PROPERTIES
        public CalibrationTypes CalibrationType
        {
            get { return CalibrationTypes.EnthalpyCalibration; }
        }

        public Guid GUID { get; set; }

        public List<SdtEnthalpyTable> TemperatureTableList { get; set; }

        // CONSTRUCTORS

        public SDTCmdGetKCellCalibrationResponse()
        {
            TemperatureTableList = new List<SdtEnthalpyTable>();
        }

        // PUBLIC METHODS

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            // Clearing first keeps rows and a timestamp from a previous read out of this one when
            // fewer rows or none follow.
            TemperatureTableList.Clear(); // MAKE SURE WE ARE STARTING OFF BLANK
            TimeApplied = default(DateTime);
            base.ReadFromBinary(reader, instrumentVersion);

            // Only a completely empty stream reaches this branch; then nothing is read and the
            // list stays empty.
            if ( reader.BaseStream.Length == 0 )
            {
                GUID = Guid.Empty; // SIGNIFIES THAT EMPTY GUID NEVER UPDATED, I.E. USE CURRENT SETTINGS
            }
            else
            {
                GUID = new Guid( reader.ReadBytes( 16 ) );

                if ( GUID != Guid.Empty )
                {
                    // Each row is cell constant then temperature, 8 bytes in all; a count of 3
                    // consumes 24 bytes before the optional timestamp.
                    uint count = reader.ReadUInt32();
                    for ( int i = 0; i < count; i++ )
                    {
                        SdtEnthalpyTable row = new SdtEnthalpyTable();
                        row.CellConstant = reader.ReadSingle();
                        row.Temperature = reader.ReadSingle();
                        TemperatureTableList.Add( row );
                    }

                    if (instrumentVersion >= MercuryCommunication_v2.kVersion)
                    {
                        TimeApplied = DateTime.FromBinary(reader.ReadInt64());
                    }
                }
            }

        }

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            writer.Write( GUID.ToByteArray() );
            // Layout after the base payload: 16 GUID bytes, a 4-byte row count, 8 bytes per row,
            // and an 8-byte timestamp for v2+; three rows on v2 make 16+4+24+8 = 52 bytes. The
            // count and timestamp are written even for an empty GUID.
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

        public override string ToString()
        {
            // Only the first row is shown; with no rows just the class name is returned.
            if ( TemperatureTableList.Count == 0 )
            {
                return "SDTCmdGetKCellCalibrationResponse";
            }

            return "SDTCmdGetKCellCalibrationResponse: Cell Constant = " +
                   TemperatureTableList[0].CellConstant.ToString() + " Temperature = " +
                   TemperatureTableList[0].Temperature.ToString();
        }

        public override void CopyFrom( object o )
        {
            base.CopyFrom( o );
            CheckParameter.ForNull( o, "SDTCmdGetKCellCalibrationResponse.CopyFrom" );
            var c = o as SDTCmdGetKCellCalibrationResponse;
            CheckParameter.ForAsFailure( c, "c" );
            GUID = new Guid( c.GUID.ToByteArray() );
            TemperatureTableList = c.TemperatureTableList.Clone() as List<SdtEnthalpyTable>;
            TimeApplied = c.TimeApplied;
        }

        public override object Clone()
        {
            var obj = new SDTCmdGetKCellCalibrationResponse();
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
