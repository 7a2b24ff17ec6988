using System;
using System.IO;
using CalroVex.CommonComponents.General;

namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>
    /// Base of every command sent to the instrument. The bytes a command writes are its own payload;
    /// the framing around them belongs to the transport, which is not part of this library.
    /// </summary>
    public abstract class MercuryCommand : ICloneable, IDeepCopyableFrom
    {
        protected MercuryCommand(uint id, InstrumentCommandType commandType, string name = null)
        {
            Id = id;
            CommandType = commandType;
            Name = name;
        }

        public uint Id { get; set; }
        public InstrumentCommandType CommandType { get; }
        public string Name { get; set; }

        public virtual void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
        }

        public virtual void CopyFrom(object o)
        {
            CheckParameter.ForNull(o);
            MercuryCommand c = o as MercuryCommand;
            CheckParameter.ForAsFailure(c);
            Id = c.Id;
            Name = c.Name;
        }

        public abstract object Clone();
    }
}
