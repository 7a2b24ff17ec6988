/*
 * Response holding a single MercuryExothermDirectionEnum value; it reads that value after the base
 * payload and copies it in CopyFrom, but defines no WriteToBinary of its own.
 */
using System.IO;
using CalroVex.MercuryDeviceSupport;
using CalroVex.InstrumentSupport;
using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdGetExothermDownResponse : MercuryResponse
    {
        public MercuryExothermDirectionEnum ExothermDirection { get; set; }

        public SDTCmdGetExothermDownResponse()
        {
        }

        public override void ReadFromBinary( BinaryReader reader, int instrumentVersion )
        {
            base.ReadFromBinary(reader, instrumentVersion);
            // The value arrives as a 4-byte unsigned integer cast directly to the enum, so a
            // number with no named member is stored as-is.
            ExothermDirection = (MercuryExothermDirectionEnum)reader.ReadUInt32();
        }

        public override string ToString()
        {
            return "SDTCmdGetExothermDownResponse";
        }

        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o, "SDTCmdGetExothermDownResponse.CopyFrom");
            var c = o as SDTCmdGetExothermDownResponse;
            CheckParameter.ForAsFailure(c, "c");
            ExothermDirection = c.ExothermDirection;
        }

        public override object Clone()
        {
            var obj = new SDTCmdGetExothermDownResponse();
            obj.CopyFrom(this);
            return obj;
        }
    }
}
