/*
 * Carries the reply to the furnace life request: a furnace type and two hour totals. The values
 * are read after the base response data and written back in the same order, so a written response
 * reads back to equal values.
 */
using System.IO;
using System.Text;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.Transducer
{
    public class SDTTransducerGetFurnaceLifeParametersResponse : MercuryResponse
    {
        public FurnaceTypesEnum FurnaceType { get; set; }

        public float HoursFurnaceOperation {get; set; }
        public float HoursAbove1000 { get; set; }

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);
            // After the base data come 12 bytes: a 32-bit unsigned furnace type, then two 4-byte
            // floats. The enum cast keeps any number, including ones the enum does not name.
            FurnaceType = (FurnaceTypesEnum)reader.ReadUInt32();
            HoursFurnaceOperation = reader.ReadSingle();
            HoursAbove1000 = reader.ReadSingle();
        }

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            // Writes the same fields in the same order and widths as ReadFromBinary reads them;
            // changing one side alone breaks round trips.
            writer.Write((uint)FurnaceType);
            writer.Write(HoursFurnaceOperation);
            writer.Write(HoursAbove1000);
        }

        public override string ToString()
        {
            var result = new StringBuilder();
            // For example, 1234.5 operating hours and 200 hours above 1000 print as
            // "HoursFurnaceOperation: 1234.5, Hours above 1000C 200" after the furnace type,
            // ending with a newline.
            result.AppendFormat("FurnaceType: {0}, HoursFurnaceOperation: {1}, Hours above 1000C {2}", FurnaceType, HoursFurnaceOperation, HoursAbove1000);
            result.AppendLine();
            return result.ToString();
        }

        /// <summary>
        /// Base state is copied first; the three fields are then taken only from a non-null object
        /// of this exact response type.
        /// </summary>
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);
            var copySDTTransducerGetFurnaceLifeParametersResponse = o as SDTTransducerGetFurnaceLifeParametersResponse;
            CheckParameter.ForAsFailure(copySDTTransducerGetFurnaceLifeParametersResponse);
            FurnaceType = copySDTTransducerGetFurnaceLifeParametersResponse.FurnaceType;
            HoursFurnaceOperation = copySDTTransducerGetFurnaceLifeParametersResponse.HoursFurnaceOperation;
            HoursAbove1000 = copySDTTransducerGetFurnaceLifeParametersResponse.HoursAbove1000;
        }

        /// <summary>
        /// Clone builds an empty response and fills it through CopyFrom.
        /// </summary>
        public override object Clone()
        {
            var item = new SDTTransducerGetFurnaceLifeParametersResponse();
            item.CopyFrom(this);
            return item;
        }
    }
}
