/*
 * Carries the reply to the sample pre-weigh request: one weight reading as a double, read after
 * the base response data. Writing uses the same layout, so a written response reads back
 * unchanged.
 */
using System.IO;
using System.Text;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.Transducer
{
    public class SDTTransducerGetSamplePreWeighDataResponse : MercuryResponse
    {
        public double WeightReading { get; set; }
        
        /// <summary>
        /// After the base data, consumes 8 bytes as a double.
        /// </summary>
        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);
            WeightReading = reader.ReadDouble();
        }

        /// <summary>
        /// Mirrors ReadFromBinary: base data first, then the 8-byte double.
        /// </summary>
        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            writer.Write(WeightReading);
        }

        public override string ToString()
        {
            var result = new StringBuilder();
            // For example, a reading of 3.25 gives "WeightReading: 3.25" followed by a newline.
            result.AppendFormat("WeightReading: {0}", WeightReading);
            result.AppendLine();
            return result.ToString();
        }

        /// <summary>
        /// Base state is copied before the checks; the reading is taken only from a non-null
        /// response of this type.
        /// </summary>
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);
            var copySDTTransducerGetSamplePreWeighDataResponse = o as SDTTransducerGetSamplePreWeighDataResponse;
            CheckParameter.ForAsFailure(copySDTTransducerGetSamplePreWeighDataResponse);
            WeightReading = copySDTTransducerGetSamplePreWeighDataResponse.WeightReading;
        }

        /// <summary>
        /// Clone fills an empty response through CopyFrom.
        /// </summary>
        public override object Clone()
        {
            var item = new SDTTransducerGetSamplePreWeighDataResponse();
            item.CopyFrom(this);
            return item;
        }
    }
}
