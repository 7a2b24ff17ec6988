/*
 * Holds the pre-weigh progress report: cycles remaining, the pre-weigh state, and the sample and
 * reference pans in use. Its four values have private setters, so they change only through
 * ReadFromBinary or CopyFrom. The status type code and name go to the base MercuryStatus.
 */
using System.IO;
using System.Text;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Statuses
{
    public class SDTTransducerPreWeighStatus : MercuryStatus
    {
        public int CurrentSamplePanPreWeighing { get; private set; }
        public int CurrentReferencePanPreWeighing { get; private set; }
        public PreWeightState PreWeightState { get; private set; }
        public int CyclesRemaining { get; private set; }

        public SDTTransducerPreWeighStatus()
            : base((uint)InstrumentStatusType._eStSDTTransducerPreWeighStatus, "SDTTransducerPreWeighStatus") { }

        /// <summary>
        /// Reads 16 bytes in this order: cycles, state, sample pan, reference pan. Pan numbers
        /// arrive as uint and are cast to int, so in the default unchecked context 0xFFFFFFFF
        /// becomes -1.
        /// </summary>
        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            CyclesRemaining = reader.ReadInt32();
            PreWeightState = (PreWeightState)reader.ReadInt32();
            CurrentSamplePanPreWeighing = (int)reader.ReadUInt32();
            CurrentReferencePanPreWeighing = (int)reader.ReadUInt32();
        }

        public override string ToString()
        {
            var result = new StringBuilder();
            // For example, 2 cycles, a running state and pans 3 and 4 print as "CyclesRemaining:2
            // PreWeightState:" followed by the state, then the pans, ending with a newline.
            result.AppendFormat("CyclesRemaining:{0} PreWeightState:{1} CurrentSamplePanPreWeighing:{2} CurrentReferencePanPreWeighing:{3}",
                CyclesRemaining, PreWeightState, CurrentSamplePanPreWeighing, CurrentReferencePanPreWeighing);
            result.AppendLine();
            return result.ToString();
        }

        /// <summary>
        /// Base state is copied first; all four values are then taken from a non-null status of
        /// this type.
        /// </summary>
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            var copyMercStatus = o as SDTTransducerPreWeighStatus;
            CheckParameter.ForAsFailure(copyMercStatus);

            CurrentSamplePanPreWeighing = copyMercStatus.CurrentSamplePanPreWeighing;
            PreWeightState = copyMercStatus.PreWeightState;
            CurrentReferencePanPreWeighing = copyMercStatus.CurrentReferencePanPreWeighing;
            CyclesRemaining = copyMercStatus.CyclesRemaining; 
        }

        /// <summary>
        /// Clone fills a new status through CopyFrom.
        /// </summary>
        public override object Clone()
        {
            var clone = new SDTTransducerPreWeighStatus();
            clone.CopyFrom(this);
            return clone;
        }
    }
}
