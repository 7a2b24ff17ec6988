/*
 * Keeps the list of signal ids a run records and stores it as a uint count followed by each id as
 * a uint; Clone and CopyFrom give the copy its own list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalroVex.CommonComponents.General;

namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>
    /// A procedure's signal section: the ids of the signals the run records.
    /// </summary>
    public class SignalSectionData : ICloneable, IDeepCopyableFrom
    {
        public List<uint> Signals { get; set; } = new List<uint>();

        public void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            uint count = reader.ReadUInt32();
            // Builds a new list instead of appending, so reading replaces any earlier signals; for
            // example, count 2 with ids 5 and 7 takes 12 bytes.
            Signals = new List<uint>();
            for (uint i = 0; i < count; i++)
            {
                Signals.Add(reader.ReadUInt32());
            }
        }

        public void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            writer.Write((uint)Signals.Count);
            foreach (uint signal in Signals)
            {
                writer.Write(signal);
            }
        }

        public void CopyFrom(object o)
        {
            CheckParameter.ForNull(o);
            SignalSectionData s = o as SignalSectionData;
            CheckParameter.ForAsFailure(s);
            // A new list, so changing the copy's signals leaves the source untouched.
            Signals = new List<uint>(s.Signals);
        }

        public object Clone()
        {
            SignalSectionData s = new SignalSectionData();
            s.CopyFrom(this);
            return s;
        }
    }
}
