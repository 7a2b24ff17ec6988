using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{

    /// <summary>
    /// This class holds the initial weight for the current pair of ETC pans
    /// based on a previous stabilization period.
    /// </summary>
    public class SDTCmdGetInitialWeightResponse : MercuryResponse
    {

        /// <summary>
        /// The weight in milligrams that was found
        /// </summary>
        public float Weight_mg { get; set; }

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);
            // The base fields are read first and then the weight as a 4-byte float, so this order
            // has to match the byte layout the instrument sends.
            Weight_mg = reader.ReadSingle();
        }

        public override string ToString()
        {
            return "SDTCmdGetInitialWeightResponse";
        }

        /// <summary>
        /// Get a copy of the input object settings to this object instance.
        /// </summary>
        /// <param name="o">Object to copy setting from</param>
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            SDTCmdGetInitialWeightResponse initWeightResponse = o as SDTCmdGetInitialWeightResponse;
            // The "as" cast yields null for any other type; this check rejects it before Weight_mg
            // is read.
            CheckParameter.ForAsFailure(initWeightResponse);

            Weight_mg = initWeightResponse.Weight_mg;
        }

        public override object Clone()
        {
            SDTCmdGetInitialWeightResponse tmp = new SDTCmdGetInitialWeightResponse();
            // A fresh instance is filled through CopyFrom, so the base fields are copied along
            // with the weight.
            tmp.CopyFrom(this);
            return tmp;
        }
    }
}
