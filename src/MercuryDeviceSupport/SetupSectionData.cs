/*
 * Gives each instrument type's setup section one common shape. In the base the section is empty:
 * its length is 0, it names no parameters, reading and writing touch no bytes, and CopyFrom only
 * rejects null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalroVex.CommonComponents.General;

namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>
    /// Base of a procedure's setup section; each instrument type writes its own fields.
    /// </summary>
    public abstract class SetupSectionData : ICloneable, IDeepCopyableFrom
    {
        public virtual int Length => 0;

        public virtual List<string> Parms => new List<string>();

        /// <summary>
        /// Any name that reaches the base throws ArgumentException naming the concrete type, so a
        /// subclass must handle every name it lists in Parms itself.
        /// </summary>
        public virtual float this[string index]
        {
            get { throw new ArgumentException($"{GetType().Name} unknown parm:{index}"); }
            set { throw new ArgumentException($"{GetType().Name} unknown parm:{index}"); }
        }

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
