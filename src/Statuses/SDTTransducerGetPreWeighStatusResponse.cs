/*
 * Wraps a pre-weigh status block as a response: the base response data comes first, and the
 * embedded status reads and writes the rest. Copies clone that status, so two responses never
 * share one status object.
 */
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Statuses
{
    public class SDTTransducerGetPreWeighStatusResponse : MercuryResponse
    {
        public SDTTransducerPreWeighStatus PreWeighStatus { get; private set; }

        /// <summary>
        /// The status is created here so ReadFromBinary always has an object to fill.
        /// </summary>
        public SDTTransducerGetPreWeighStatusResponse()
        {
            PreWeighStatus = new SDTTransducerPreWeighStatus();
        }

        /// <summary>
        /// Base response data must come off the stream before the status fields, which follow it.
        /// </summary>
        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);
            PreWeighStatus.ReadFromBinary(reader, instrumentVersion);
        }

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            PreWeighStatus.WriteToBinary(writer, instrumentVersion);
        }

        /// <summary>
        /// Text comes from the status alone; base response fields are not shown.
        /// </summary>
        public override string ToString()
        {
            return PreWeighStatus.ToString();
        }

        /// <summary>
        /// Base state is copied first; the status is then cloned from a non-null response of this
        /// type rather than shared.
        /// </summary>
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);
            var copySDTTransducerGetPreWeighStatusResponse = o as SDTTransducerGetPreWeighStatusResponse;
            CheckParameter.ForAsFailure(copySDTTransducerGetPreWeighStatusResponse);
            PreWeighStatus = copySDTTransducerGetPreWeighStatusResponse.PreWeighStatus.Clone() as SDTTransducerPreWeighStatus;
        }

        /// <summary>
        /// After checking that the new item and this one are the same type, Clone copies through
        /// CopyFrom.
        /// </summary>
        public override object Clone()
        {
            var item = new SDTTransducerGetPreWeighStatusResponse();
            CheckParameter.ForMismatchedType(item, this);

            item.CopyFrom(this);
            return item;
        }
    }
}
