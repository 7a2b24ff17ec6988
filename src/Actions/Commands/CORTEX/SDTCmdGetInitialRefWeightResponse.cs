/*
 * Decodes the instrument's reply that holds a single reference weight. After the base part,
 * ReadFromBinary reads one 4-byte float into Weight_mg. CopyFrom copies that value after the base
 * state, and Clone builds a new instance and fills it through CopyFrom.
 */
using System;
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport;

using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetInitialRefWeightResponse : MercuryResponse
    {
        public SDTCmdGetInitialRefWeightResponse()
        {
        }

        #region MercuryResponse Members

        public float Weight_mg { get; set; }

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);
            // Exactly four bytes must follow the base part. If the stream is shorter, ReadSingle
            // throws EndOfStreamException.
            Weight_mg = reader.ReadSingle();
        }
        #endregion MercuryResponse Members

        #region ICloneable Members
        public override string ToString()
        {
            return "SDTCmdGetInitialRefWeightResponse";
        }
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            SDTCmdGetInitialRefWeightResponse casted = o as SDTCmdGetInitialRefWeightResponse;
            CheckParameter.ForAsFailure(casted);
            this.Weight_mg = casted.Weight_mg;
        }

        public override object Clone()
        {
            SDTCmdGetInitialRefWeightResponse response = new SDTCmdGetInitialRefWeightResponse();
            response.CopyFrom(this);
            return response;
        }
        #endregion ICloneable Members
    }
}
