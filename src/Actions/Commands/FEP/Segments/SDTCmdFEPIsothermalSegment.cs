/*
 * Defines an isothermal hold segment whose one setting, IsothermTime, is a float. Generic editors
 * can reach that setting by name through Parms and the string indexer. The segment is written as
 * the base segment's data followed by the float, and Length grows by the float's size to match.
 * Copying and cloning chain through the base CopyFrom and then copy the time.
 */
using System;
using System.Collections.Generic;
using System.IO;

using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport;
using CalroVex.MercuryDeviceSupport;
using CalroVex.ThermalResources.Properties;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.FEP.Segments
{
    public class SDTCmdFEPIsothermalSegment : InstrumentItemSegment
    {
        /// <summary>
        /// The segment's own payload is one float, so Length is the base length plus 4 bytes.
        /// </summary>
        private const int _length = sizeof(float);
        public override int Length => base.Length + _length;

        public float IsothermTime { get; set; }

        /// <summary>
        /// Returns a new list on each call, holding the one key the indexer accepts.
        /// </summary>
        public override List<String> Parms
        {
            get { return new List<string> { "IsothermTime" }; }
        }

        /// <summary>
        /// Only the exact, case-sensitive key "IsothermTime" is accepted; any other key, on read or
        /// write, throws ArgumentException.
        /// </summary>
        public override float this[string index]
        {
            get { return index == "IsothermTime" ? IsothermTime : throw new ArgumentException($"DSCCmdFEPIsothermalSegment unknown parm:{index}"); }
            set
            {
                if (index == "IsothermTime")
                {
                    IsothermTime = value;
                }
                else
                {
                    throw new ArgumentException($"DSCCmdFEPIsothermalSegment unknown parm:{index}");
                }
            }
        }

        public SDTCmdFEPIsothermalSegment()
            : base((uint)CommandCodes._eCmdTMAIsothermalSegment)
        {
            Name = "SDTCmdFEPIsothermalSegment";
            UserName = Resources.Isothermal;
        }

        /// <summary>
        /// Takes the 4-byte IsothermTime float from the reader's current position.
        /// </summary>
        public override void ReadFromBinary(BinaryReader reader, Int32 instrumentVersion)
        {
            IsothermTime = reader.ReadSingle();
        }

        /// <summary>
        /// Base segment data goes first, then IsothermTime as a 4-byte float.
        /// </summary>
        public override void WriteToBinary(BinaryWriter writer, Int32 instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            writer.Write(IsothermTime);
        }

        /// <summary>
        /// For example, a time of 5 gives the localized Isothermal text, then 5, then the localized
        /// minutes text, separated by spaces.
        /// </summary>
        public override string ToString()
        {
            return $"{UserName} {IsothermTime} {Resources.minutes}";
        }

        /// <summary>
        /// Base fields are copied before the null and type checks; the time is taken only from an
        /// object of this type.
        /// </summary>
        public override void CopyFrom(Object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);
            var copySDTCmdFEPIsoTherm = o as SDTCmdFEPIsothermalSegment;
            CheckParameter.ForAsFailure(copySDTCmdFEPIsoTherm);
            IsothermTime = copySDTCmdFEPIsoTherm.IsothermTime;
        }

        public override Object Clone()
        {
            var item = new SDTCmdFEPIsothermalSegment();
            item.CopyFrom(this);

            return item;
        }
    }
}
