/*
 * Wraps a pre-weigh status in a response, so that the status is read and written after the base
 * response fields in the binary stream. CopyFrom clones the inner status instead of sharing it.
 * Clone builds a new response and then calls CopyFrom on it, so changes to CopyFrom also change
 * Clone.
 */
using System.IO;
using CalroVex.CommonComponents.General;

using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Statuses
{
    /// <summary>
    /// Response holder for the SDTTransducerGetPreWeighData status message.
    /// </summary>
    public class SDTTransducerGetPreWeighDataResponse : MercuryResponse
    {
        /// <summary>
        /// Initializes the response.
        /// </summary>
        public SDTTransducerGetPreWeighDataResponse()
        {
            // Created up front so that ReadFromBinary, WriteToBinary and ToString always have an
            // instance to work on; the private setter lets only this class replace it.
            PreWeighData = new SDTTransducerPreWeighDataStatus();
        }

        /// <summary>
        /// Contains the pre-weigh status information.
        /// </summary>
        public SDTTransducerPreWeighDataStatus PreWeighData { get; private set; }

        /// <inheritdoc />
        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);
            // The order must match the stream, with base fields first and then the status;
            // swapping these calls would read the status from the wrong bytes.
            PreWeighData.ReadFromBinary(reader, instrumentVersion);
        }

        /// <inheritdoc />
        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            PreWeighData.WriteToBinary(writer, instrumentVersion);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Returns only the inner status's text, not any of the base response fields.
            return PreWeighData.ToString();
        }

        /// <inheritdoc />
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);
            var from = o as SDTTransducerGetPreWeighDataResponse;
            CheckParameter.ForAsFailure(from);
            // The status's CopyFrom puts the item list into a new list but keeps the same
            // IPreWeighPan objects, so the pan items are still shared between the copies.
            PreWeighData = from.PreWeighData.Clone() as SDTTransducerPreWeighDataStatus;
        }

        /// <inheritdoc />
        public override object Clone()
        {
            var retval = new SDTTransducerGetPreWeighDataResponse();
            CheckParameter.ForMismatchedType(retval, this);
            retval.CopyFrom(this);
            return retval;
        }
    }
}
