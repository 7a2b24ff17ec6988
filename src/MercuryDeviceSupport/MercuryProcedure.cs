/*
 * Holds a procedure's sections and an ordered list of segments, and moves the segments to and from
 * bytes as a uint count followed by each segment. On writing, each segment emits its own tag and
 * payload. On reading, the tag is read here and looked up in a map, which is built once by
 * reflection over this assembly, so the right segment type is created before that segment reads
 * its payload. The subclass reads and writes the sections.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentMercury;

namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>
    /// A procedure: a setup section, a signal section and the segments the instrument runs.
    /// The subclass writes the two sections; this class writes the segment count and each segment.
    /// </summary>
    public abstract class MercuryProcedure : MercuryCommand, IEnumerable<InstrumentItemSegment>
    {
        // The library's segment types, by the tag each one writes
        private static readonly Lazy<Dictionary<uint, Type>> SegmentTypes = new Lazy<Dictionary<uint, Type>>(() =>
            typeof(MercuryProcedure).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(InstrumentItemSegment)) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .ToDictionary(t => ((InstrumentItemSegment)Activator.CreateInstance(t)).Tag));

        private List<InstrumentItemSegment> _segments = new List<InstrumentItemSegment>();

        protected MercuryProcedure(IMercuryInstrument instrument, uint id, InstrumentCommandType type, string name)
            : base(id, type, name)
        {
            Instrument = instrument;
        }

        protected MercuryProcedure(uint id, InstrumentCommandType type, string name)
            : base(id, type, name)
        {
        }

        public IMercuryInstrument Instrument { get; private set; }
        public SetupSectionData SetupSection { get; set; }
        public SignalSectionData SignalSection { get; set; }
        public int Version { get; set; }

        public abstract Guid ProcedureGuid { get; set; }

        public virtual bool IsValid => Count != 0;

        public int Count => _segments.Count;

        public void Add(InstrumentItemSegment segment)
        {
            _segments.Add(segment);
        }

        public IEnumerator<InstrumentItemSegment> GetEnumerator()
        {
            return _segments.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public virtual void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            // Reading replaces the segments; if a tag is unknown, the segments read before it stay
            // in the list.
            _segments.Clear();
            uint count = reader.ReadUInt32();
            for (uint i = 0; i < count; i++)
            {
                uint tag = reader.ReadUInt32();
                // The first access scans the assembly and creates one instance of each concrete
                // segment type to learn its tag; two types with the same tag make ToDictionary
                // throw at that point.
                if (!SegmentTypes.Value.TryGetValue(tag, out Type type))
                {
                    throw new InvalidDataException($"Unknown segment tag 0x{tag:X8}");
                }
                InstrumentItemSegment segment = (InstrumentItemSegment)Activator.CreateInstance(type);
                segment.ReadFromBinary(reader, instrumentVersion);
                _segments.Add(segment);
            }
        }

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            // MercuryCommand writes nothing, so the bytes start with the count; for example, one
            // isothermal segment gives the count 1, then that segment's tag and payload.
            base.WriteToBinary(writer, instrumentVersion);
            writer.Write((uint)_segments.Count);
            foreach (InstrumentItemSegment segment in _segments)
            {
                segment.WriteToBinary(writer, instrumentVersion);
            }
        }

        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            MercuryProcedure p = o as MercuryProcedure;
            CheckParameter.ForAsFailure(p);
            Instrument = p.Instrument;
            Version = p.Version;
            // The source's two sections must be set, since Clone is called on them; the instrument
            // reference is shared, while the sections and segments are copied.
            SetupSection = p.SetupSection.Clone() as SetupSectionData;
            SignalSection = p.SignalSection.Clone() as SignalSectionData;
            _segments = p._segments.Clone();
        }
    }
}
