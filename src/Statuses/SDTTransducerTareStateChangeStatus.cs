/*
 * Holds a tare progress change: the tare sequence state, cycles remaining, and the sample and
 * reference pan ids. The four values are read after the base status data and can change only
 * through reading or copying.
 */
using System;
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Statuses
{
    public class SDTTransducerTareStateChangeStatus : MercuryStatus
    {
        public MercuryTareState TareSequenceState { get; private set; }
        public uint TareCyclesRemaining { get; private set; }
        public uint SamplePanId { get; private set; }
        public uint ReferencePanId { get; private set; }

        public SDTTransducerTareStateChangeStatus()
            : base((uint)InstrumentStatusType._eStSDTTransducerTareStateChangeStatus, "SDTTransducerTareStateChangeStatus") { }

        /// <summary>
        /// After the base data, reads four 32-bit unsigned values. The order on the wire is cycles,
        /// state, sample pan, reference pan, which differs from the order the properties are
        /// declared in.
        /// </summary>
        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);
            TareCyclesRemaining = reader.ReadUInt32();
            TareSequenceState = (MercuryTareState)reader.ReadUInt32();
            SamplePanId = reader.ReadUInt32();
            ReferencePanId = reader.ReadUInt32();

        }

        public override string ToString()
        {
            // For example, 3 cycles with pans 1 and 2 gives "Tare SequenceState:" followed by the
            // state, then "Tare Cycles Remaining 3  Sample Pan ID: 1  Reference Pan ID: 2".
            return String.Format("Tare SequenceState: {0}  Tare Cycles Remaining {1}  Sample Pan ID: {2}  Reference Pan ID: {3}", 
                TareSequenceState, TareCyclesRemaining, SamplePanId, ReferencePanId);
        }

        /// <summary>
        /// Base state is copied first; the four values are then taken from a non-null status of
        /// this type.
        /// </summary>
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            var copyMercStatus = o as SDTTransducerTareStateChangeStatus;
            CheckParameter.ForAsFailure(copyMercStatus);
            TareSequenceState = copyMercStatus.TareSequenceState;
            TareCyclesRemaining = copyMercStatus.TareCyclesRemaining;
            SamplePanId = copyMercStatus.SamplePanId;
            ReferencePanId = copyMercStatus.ReferencePanId;
        }

        /// <summary>
        /// Clone fills a new status through CopyFrom.
        /// </summary>
        public override object Clone()
        {
            var clone = new SDTTransducerTareStateChangeStatus();
            clone.CopyFrom(this);
            return clone;
        }
    }
}
