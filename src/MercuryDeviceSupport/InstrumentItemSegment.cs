using System;
using System.Collections.Generic;
using System.IO;
using CalroVex.CommonComponents.General;

namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>
    /// Base of a procedure segment. A segment is written as its tag followed by its payload;
    /// the procedure reads the tag to pick the segment type, so ReadFromBinary reads only the payload.
    /// </summary>
    public abstract class InstrumentItemSegment : ICloneable, IDeepCopyableFrom
    {
        protected InstrumentItemSegment(uint tag)
        {
            Tag = tag;
        }

        public uint Tag { get; }
        public string Name { get; set; }
        public string UserName { get; set; }

        public virtual int Length => sizeof(uint);

        public virtual List<string> Parms => new List<string>();

        public virtual float this[string index]
        {
            get { throw new ArgumentException($"{GetType().Name} unknown parm:{index}"); }
            set { throw new ArgumentException($"{GetType().Name} unknown parm:{index}"); }
        }

        public virtual bool IsValid => true;

        public virtual void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
        }

        public virtual void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            writer.Write(Tag);
        }

        public virtual void CopyFrom(object o)
        {
            CheckParameter.ForNull(o);
            InstrumentItemSegment s = o as InstrumentItemSegment;
            CheckParameter.ForAsFailure(s);
            Name = s.Name;
            UserName = s.UserName;
        }

        public abstract object Clone();
    }
}
