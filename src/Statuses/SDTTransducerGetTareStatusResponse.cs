/*
 * Wraps a tare status block as a response: the base response data comes first, and the embedded
 * tare status reads and writes the rest. Copies clone that status instead of sharing it.
 */
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Statuses
{
    public class SDTTransducerGetTareStatusResponse : MercuryResponse
    {
        public SDTTransducerTareStatus TareStatus { get; private set; }

        /// <summary>
        /// Created here so ReadFromBinary always has a status object to fill.
        /// </summary>
        public SDTTransducerGetTareStatusResponse()
        {
            TareStatus = new SDTTransducerTareStatus();
        }

        /// <summary>
        /// Base response data is consumed first; the tare status then reads the remaining tare
        /// entries.
        /// </summary>
        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);
            TareStatus.ReadFromBinary(reader, instrumentVersion);
        }

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            TareStatus.WriteToBinary(writer, instrumentVersion);
        }

        /// <summary>
        /// Base state is copied first; the tare status is then cloned from a non-null response of
        /// this type.
        /// </summary>
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);
            var copySDTTransducerGetTareStatusResponse = o as SDTTransducerGetTareStatusResponse;
            CheckParameter.ForAsFailure(copySDTTransducerGetTareStatusResponse);
            TareStatus = copySDTTransducerGetTareStatusResponse.TareStatus.Clone() as SDTTransducerTareStatus;
        }

        /// <summary>
        /// After checking that the new item and this one are the same type, Clone copies through
        /// CopyFrom.
        /// </summary>
        public override object Clone()
        {
            var item = new SDTTransducerGetTareStatusResponse();
            CheckParameter.ForMismatchedType(item, this);

            item.CopyFrom(this);
            return item;
        }
    }
}
