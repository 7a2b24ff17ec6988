using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{

    /// <summary>
    /// This class holds the sample mode read from the CORTEX.
    /// </summary>
    public class SDTCmdGetSampleModeResponse : MercuryResponse
    {

        public SampleModeEnum Mode { get; set; }

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);
            // The mode arrives as a 4-byte unsigned integer and is cast straight to the enum. A
            // value with no matching member is kept as is, not rejected.
            Mode = (SampleModeEnum)reader.ReadUInt32();
        }

        public override string ToString()
        {
            return "SDTCmdGetSampleModeResponse";
        }

        /// <summary>
        /// Get a copy of the input object settings to this object instance.
        /// </summary>
        /// <param name="o">Object to copy setting from</param>
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            // Any object that is not this response type fails the cast and is rejected by
            // ForAsFailure. Only Mode is copied here; base state comes from base.CopyFrom.
            SDTCmdGetSampleModeResponse sampleModeResponse = o as SDTCmdGetSampleModeResponse;
            CheckParameter.ForAsFailure(sampleModeResponse);

            Mode = sampleModeResponse.Mode;
        }

        public override object Clone()
        {
            // Clone goes through CopyFrom so both follow one copy rule.
            SDTCmdGetSampleModeResponse tmp = new SDTCmdGetSampleModeResponse();
            tmp.CopyFrom(this);
            return tmp;
        }
    }
}
