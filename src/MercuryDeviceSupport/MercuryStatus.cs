/*
 * Base of instrument statuses: the constructor fixes Id and Name, and they cannot change
 * afterwards. Reading and writing do nothing here until a subclass overrides them. CopyFrom only
 * rejects null, since the read-only Id and Name cannot be copied.
 */
using System;
using System.IO;
using CalroVex.CommonComponents.General;

namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>
    /// Base of every status the instrument sends of its own accord.
    /// </summary>
    public abstract class MercuryStatus : ICloneable, IDeepCopyableFrom
    {
        protected MercuryStatus(uint id, string name)
        {
            Id = id;
            Name = name;
        }

        public uint Id { get; }
        public string Name { get; }

        public virtual void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
        }

        public virtual void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
        }

        public virtual void CopyFrom(object o)
        {
            CheckParameter.ForNull(o);
        }

        public abstract object Clone();
    }
}
