/*
 * Builds the SET request for the soft temperature limits. After the base part, WriteToBinary
 * writes Low then High as 4-byte floats, the order SDTCmdGetSoftTempLimitsResponse reads them in.
 * Both values are 0 until assigned, and CopyFrom and Clone carry them between instances.
 */
using System;
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport;

using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdSetSoftTempLimits : MercuryCommand
    {
        public SDTCmdSetSoftTempLimits()
               : base(0x03010012u,
               InstrumentCommandType.SET,
               "SDTCmdSetSoftTempLimits")
        {
        }
        public float Low { get; set; }
        public float High { get; set; }
        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            // Low then High must stay in step with the order the response reader uses.
            writer.Write(Low);
            writer.Write(High);
        }
        #region ICloneable Members
        public override string ToString()
        {
            // The text lists High before Low, the reverse of the wire order.
            return "Soft Limits: High = " + High.ToString() + " Low = " + Low.ToString();
        }
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            SDTCmdSetSoftTempLimits casted = o as SDTCmdSetSoftTempLimits;
            CheckParameter.ForAsFailure(casted);
            this.Low = casted.Low;
            this.High = casted.High;
        }

        public override object Clone()
        {
            SDTCmdSetSoftTempLimits clone = new SDTCmdSetSoftTempLimits();
            // CopyFrom copies both limits onto the fresh instance after the base state.
            clone.CopyFrom(this);
            return clone;
        }
        #endregion ICloneable Members
    }
}
