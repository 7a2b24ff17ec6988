/*
 * Holds one calibration point: a temperature with a sample and a reference delta-T value, all
 * floats. It can be copied field by field from another instance or cloned through that same copy.
 */
using System;
using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTDualDeltaTPoints : ICloneable, IDeepCopyableFrom
    {
        public float Temperature { get; set; }
        public float SampleDeltaT { get; set; }
        public float ReferenceDeltaT { get; set; }

        /// <summary>
        /// CheckParameter rejects a null argument and one that is not this type before any field is
        /// written, so a failed call leaves this point unchanged.
        /// </summary>
        public void CopyFrom(Object o)
        {
            CheckParameter.ForNull(o);
            var copySDTDualDeltaTPoints = o as SDTDualDeltaTPoints;
            CheckParameter.ForAsFailure(copySDTDualDeltaTPoints);
            Temperature = copySDTDualDeltaTPoints.Temperature;
            SampleDeltaT = copySDTDualDeltaTPoints.SampleDeltaT;
            ReferenceDeltaT = copySDTDualDeltaTPoints.ReferenceDeltaT;
        }

        /// <summary>
        /// Clone fills a new empty point through CopyFrom, so a field added later is cloned only if
        /// CopyFrom also copies it.
        /// </summary>
        public Object Clone()
        {
            var item = new SDTDualDeltaTPoints();
            item.CopyFrom(this);
            return item;
        }
    }
}
