/*
 * Decodes the soft temperature limits reported by the instrument: two 4-byte floats after the base
 * part. CopyFrom and Clone carry both values, and ToString prints High before Low.
 */
using System;
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport;

using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetSoftTempLimitsResponse : MercuryResponse
    {
        public float Low { get; set; }
        public float High { get; set; }

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);
            // The wire order is Low then High, the same order in which SDTCmdSetSoftTempLimits
            // writes them.
            Low = reader.ReadSingle();
            High = reader.ReadSingle();
        }

        #region ICloneable Members
        public override string ToString()
        {
            return "Soft Limits: High = " + High.ToString() + " Low = " + Low.ToString();
        }
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            SDTCmdGetSoftTempLimitsResponse casted = o as SDTCmdGetSoftTempLimitsResponse;
            CheckParameter.ForAsFailure(casted);
            this.Low = casted.Low;
            this.High = casted.High;
        }

        public override object Clone()
        {
            SDTCmdGetSoftTempLimitsResponse response = new SDTCmdGetSoftTempLimitsResponse();
            response.CopyFrom(this);
            return response;
        }
        #endregion ICloneable Members
    }
}
