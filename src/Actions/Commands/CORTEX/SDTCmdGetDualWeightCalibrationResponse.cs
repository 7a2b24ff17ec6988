/*
 * Holds a dual-weight calibration table as a response: a GUID, a list of
 * temperature/sample-weight/reference-weight rows, and, for protocol v2 and later, the time the
 * calibration was applied. ReadFromBinary rebuilds the object from the wire after clearing earlier
 * rows and timestamp, and WriteToBinary emits the same layout. CopyFrom and Clone fill a new
 * object whose list comes from calling Clone on the source's list. An empty GUID marks a table
 * that was never set, and no rows are read after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using CalroVex.MercuryDeviceSupport;
using CalroVex.InstrumentSupport;
using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetDualWeightCalibrationResponse : MercuryResponse, IMercuryCalibration, ISupportTimeApplied
    {
        // PROPERTIES
        public CalibrationTypes CalibrationType
        {
            get { return CalibrationTypes.DualWeightCalibration; }
        }

        public Guid GUID { get; set; }

        public List <SDTDualWeightPoints> DualWeightList { get; set; }


        // CONSTRUCTORS

        public SDTCmdGetDualWeightCalibrationResponse()
        {
            DualWeightList = new List<SDTDualWeightPoints>();           
        }

        // PUBLIC METHODS

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            // Resetting the list and timestamp first keeps rows or a time from an earlier read
            // from surviving when this read adds fewer rows or none.
            DualWeightList.Clear(); // MAKE SURE WE ARE STARTING OFF BLANK
            TimeApplied = default(DateTime);
            base.ReadFromBinary(reader, instrumentVersion);

            // Only a stream with no bytes at all takes this branch; any non-empty stream is
            // expected to hold at least the 16 GUID bytes.
            if ( reader.BaseStream.Length == 0 )
            {
                GUID = Guid.Empty; // SIGNIFIES THAT EMPTY GUID NEVER UPDATED, I.E. USE CURRENT SETTINGS
            }
            else
            {
                GUID = new Guid( reader.ReadBytes( 16 ) );

                // With an empty GUID nothing else is read, so the list stays empty and TimeApplied
                // stays at its default.
                if ( GUID != Guid.Empty )
                {
                    uint count = reader.ReadUInt32();
                    // Each row is three 4-byte floats in the order temperature, sample weight,
                    // reference weight; a count of 2 consumes 24 bytes.
                    for ( int i = 0; i < count; i++ )
                    {
                        SDTDualWeightPoints row = new SDTDualWeightPoints();
                        row.Temperature = reader.ReadSingle();
                        row.SampleWeight = reader.ReadSingle();
                        row.ReferenceWeight = reader.ReadSingle();
                        DualWeightList.Add( row );
                    }

                    // Older protocol versions carry no timestamp, so TimeApplied keeps the default
                    // set at the top.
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
            // Count is an int, written as 4 bytes, which matches the UInt32 read back; unlike
            // reading, the count and the v2+ timestamp are written whatever the GUID is.
            writer.Write( DualWeightList.Count );
            if ( DualWeightList.Count > 0 )
            {
                foreach ( SDTDualWeightPoints row in DualWeightList )
                {
                    writer.Write( row.Temperature );
                    writer.Write( row.SampleWeight );
                    writer.Write( row.ReferenceWeight );
                }
            }

            if (instrumentVersion >= MercuryCommunication_v2.kVersion)
            {
                writer.Write(TimeApplied.ToBinary());
            }
        }

        public override string ToString()
        {
            StringBuilder list = new StringBuilder();

            foreach ( SDTDualWeightPoints row in DualWeightList )
            {
                list.Append( " Row: Temp = " + row.Temperature.ToString() + " SampleWeight=  " + row.SampleWeight.ToString() + " RefWeight= " + row.ReferenceWeight.ToString() );
            }

            return "SDTCmdGetDualWeightCalibrationResponse:" + list;
        }

        public override void CopyFrom( object o )
        {
            base.CopyFrom( o );
            CheckParameter.ForNull( o, "SDTCmdGetDualWeightCalibrationResponse.CopyFrom" );
            var c = o as SDTCmdGetDualWeightCalibrationResponse;
            CheckParameter.ForAsFailure( c, "c" );
            GUID = new Guid( c.GUID.ToByteArray() );
            DualWeightList = c.DualWeightList.Clone() as List<SDTDualWeightPoints>;
            TimeApplied = c.TimeApplied;
        }

        public override object Clone()
        {
            var obj = new SDTCmdGetDualWeightCalibrationResponse();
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
