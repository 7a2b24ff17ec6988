using System;
using System.IO;
using CalroVex.CommonComponents.General;

namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>
    /// Base of every answer read from the instrument; the reader holds only the answer's payload.
    /// </summary>
    public abstract class MercuryResponse : ICloneable, IDeepCopyableFrom
    {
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
