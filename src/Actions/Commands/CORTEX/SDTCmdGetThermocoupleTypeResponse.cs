using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;
using CalroVex.MercuryInstrumentService;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{

    /// <summary>
    /// This class holds the thermocouple type read from the CORTEX.
    /// </summary>
    public class SDTCmdGetThermocoupleTypeResponse : MercuryResponse
    {

        public MercuryThermocoupleTypeEnum ThermocoupleType { get; set; }

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);
            // The type arrives as a 4-byte unsigned integer and is cast straight to the enum. An
            // unknown value is kept, not rejected.
            ThermocoupleType = (MercuryThermocoupleTypeEnum)reader.ReadUInt32();
        }

        public override string ToString()
        {
            return "SDTCmdGetThermocoupleTypeResponse";
        }

        /// <summary>
        /// Get a copy of the input object settings to this object instance.
        /// </summary>
        /// <param name="o">Object to copy setting from</param>
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            // Any object that is not this response type fails the cast and is rejected. Only
            // ThermocoupleType is copied here; base state comes from base.CopyFrom.
            SDTCmdGetThermocoupleTypeResponse thermocoupleTypeResponse = o as SDTCmdGetThermocoupleTypeResponse;
            CheckParameter.ForAsFailure(thermocoupleTypeResponse);

            ThermocoupleType = thermocoupleTypeResponse.ThermocoupleType;
        }

        public override object Clone()
        {
            // Clone goes through CopyFrom so both follow one copy rule.
            SDTCmdGetThermocoupleTypeResponse tmp = new SDTCmdGetThermocoupleTypeResponse();
            tmp.CopyFrom(this);
            return tmp;
        }
    }
}
