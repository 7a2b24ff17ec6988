/*
 * Defines the dual-weight calibration row type and the SET command that sends a table of those
 * rows to the instrument. The command is built either empty, with a new GUID and no rows, or from
 * an SDTCmdGetDualWeightCalibrationResponse whose rows, GUID and applied time it takes over.
 * WriteToBinary emits the same layout as the get response's WriteToBinary: GUID, row count, rows,
 * then a v2+ timestamp.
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
    /// One calibration point of three floats; CopyFrom copies each value and Clone returns a new
    /// point filled that way, so a clone shares nothing with its source.
    /// </summary>
    public class SDTDualWeightPoints: ICloneable, IDeepCopyableFrom
    {
        public float Temperature { get; set; }
        public float SampleWeight { get; set; }
        public float ReferenceWeight { get; set; }


        #region ICloneable/IDeepCopyableFrom Members

        public void CopyFrom(object o)
        {
            CheckParameter.ForNull(o, "SDTDualWeightPoints.CopyFrom");
            SDTDualWeightPoints c = o as SDTDualWeightPoints;
            CheckParameter.ForAsFailure(c, "c");
            Temperature = c.Temperature;
            SampleWeight = c.SampleWeight;
            ReferenceWeight = c.ReferenceWeight;
        }

        public object Clone()
        {
            SDTDualWeightPoints obj = new SDTDualWeightPoints();
            obj.CopyFrom(this);
            return obj;
        }

        #endregion

    }

    public class SDTCmdSetDualWeightCalibrationCommand : MercuryCommand, IMercuryCalibrationCommand, ISupportTimeApplied
    {
        // PROPERTIES
        public Guid GUID { get; set; }

        /// <summary>
        /// If we don't have the table, we want to send an empty guid, so the instrument won't try to ramp
        /// </summary>
        public void SetEmptyGuid()
        {
            GUID = Guid.Empty;
        }

        public List <SDTDualWeightPoints> DualWeightList { get; set; }

        // CONSTRUCTORS

        public SDTCmdSetDualWeightCalibrationCommand( IMercuryCalibration response = null ) : base( (uint)CommandCodes.SDTCmdSetDualWeightCalibrationCommand, InstrumentCommandType.SET, "SDTCmdSetDualWeightCalibrationCommand" )
        {
            // Passing a response of any type other than the dual-weight get response makes the
            // constructor throw through InitWithCalibration.
            if ( response != null )
            {
                InitWithCalibration( response );
            }
            else
            {
                DualWeightList = new List<SDTDualWeightPoints>(); // DON'T WANT TO CHANGE THE INSTRUMENT'S TABLE, BUT IT NEEDS ONE.
                GUID = Guid.NewGuid(); // RAMP REQUEST NEEDS THIS TO BE DIFFERENT FOR THE COMMAND QUEUE TO SEND IT.
            }
        }

        // PUBLIC METHODS

        public void InitWithCalibration( IMercuryCalibration response )
        {
            if ( response is SDTCmdGetDualWeightCalibrationResponse )
            {
                SDTCmdGetDualWeightCalibrationResponse cmdResponse = ( response as SDTCmdGetDualWeightCalibrationResponse );
                // The response's GUID is kept rather than regenerated, unlike
                // SDTCmdSetEcalCommand, which always makes a new one.
                DualWeightList = cmdResponse.DualWeightList.Clone() as List<SDTDualWeightPoints>;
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
            // Count is written as a 4-byte int; each row adds 12 bytes, so two rows on v2 give
            // 16+4+24+8 = 52 bytes after the base payload.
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

        public override string ToString() { return "SDTCmdSetDualWeightCalibrationCommand"; }

        public override void CopyFrom( object o )
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o, "SDTCmdSetDualWeightCalibrationCommand.CopyFrom");
            var c = o as SDTCmdSetDualWeightCalibrationCommand;
            CheckParameter.ForAsFailure(c, "c");
            GUID = new Guid(c.GUID.ToByteArray());
            // Clone reaches this with the list the parameterless constructor created, which is
            // emptied and then swapped for a copy of the source's list.
            DualWeightList.Clear();
            DualWeightList = c.DualWeightList.Clone() as List<SDTDualWeightPoints>;
            TimeApplied = c.TimeApplied;
        }

        public override object Clone()
        {
            // Constructing without a response first gives the copy a fresh GUID, which CopyFrom
            // then overwrites with the source's.
            var obj = new SDTCmdSetDualWeightCalibrationCommand();
            obj.CopyFrom(this);
            return obj;
        }

        #region ISupportTimeApplied Members

        public DateTime TimeApplied { get; set; }

        #endregion
    }
}
