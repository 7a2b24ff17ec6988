using System;
using System.IO;
using System.Linq;
using CalroVex.MercuryDeviceSupport;
using Xunit;

namespace CalroVex.InstrumentMercuryTypesSdt.Tests
{
    /// <summary>
    /// The instrument's side of the wire: the bytes it answers with, and what it gets.
    /// </summary>
    internal static class Wire
    {
        public const int InstrumentVersion = 2;
        public static readonly DateTime Time = new DateTime(2026, 12, 1, 10, 30, 0, DateTimeKind.Utc);

        public static byte[] Bytes(Action<BinaryWriter> write)
        {
            MemoryStream stream = new MemoryStream();
            write(new BinaryWriter(stream));
            return stream.ToArray();
        }

        public static BinaryReader Reader(byte[] bytes) => new BinaryReader(new MemoryStream(bytes));

        public static byte[] Write(MercuryCommand command, int version = InstrumentVersion) => Bytes(w => command.WriteToBinary(w, version));

        public static byte[] Write(MercuryResponse response, int version = InstrumentVersion) => Bytes(w => response.WriteToBinary(w, version));

        public static T Read<T>(byte[] answer, int version = InstrumentVersion) where T : new()
        {
            T item = new T();
            BinaryReader reader = Reader(answer);
            // Only these three types are read. Any other T comes back as its default constructor
            // made it, and the answer bytes are never looked at.
            switch (item)
            {
                case MercuryResponse response: response.ReadFromBinary(reader, version); break;
                case MercuryStatus status: status.ReadFromBinary(reader, version); break;
                case MercuryProcedure procedure: procedure.ReadFromBinary(reader, version); break;
            }
            return item;
        }

        /// <summary>Distinct values 1.25, 2.5, 3.75 ...</summary>
        public static float[] Values(int count) => Enumerable.Range(1, count).Select(i => i * 1.25f).ToArray();

        /// <summary>A calibration as the instrument answers it: GUID, the point count if any, the values, the time applied.</summary>
        public static byte[] Calibration(Guid guid, int? count, float[] values) => Bytes(w =>
        {
            // Layout: 16 GUID bytes, 4 for the count, 4 per float, then 8 for the time. With a
            // count and three values that is 16 + 4 + 12 + 8 = 40 bytes.
            w.Write(guid.ToByteArray());
            // A null count writes nothing here, so the values follow the GUID directly.
            if (count.HasValue)
            {
                w.Write(count.Value);
            }
            foreach (float value in values)
            {
                w.Write(value);
            }
            // ToBinary keeps the UTC kind, so a reader using FromBinary gets the same UTC instant
            // back.
            w.Write(Time.ToBinary());
        });

        /// <summary>A get-command carries no payload, and its clone is the same command.</summary>
        public static void AssertGet(MercuryCommand get)
        {
            Assert.Empty(Write(get));
            MercuryCommand clone = (MercuryCommand)get.Clone();
            Assert.Equal((get.Id, get.Name), (clone.Id, clone.Name));
        }
    }
}
