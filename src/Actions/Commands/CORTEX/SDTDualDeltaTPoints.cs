using System;
using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTDualDeltaTPoints : ICloneable, IDeepCopyableFrom
    {
        public float Temperature { get; set; }
        public float SampleDeltaT { get; set; }
        public float ReferenceDeltaT { get; set; }

        public void CopyFrom(Object o)
        {
            CheckParameter.ForNull(o);
            var copyMercSDTDualDeltaTsPoint = o as SDTDualDeltaTPoints;
            CheckParameter.ForAsFailure(copyMercSDTDualDeltaTsPoint);
            Temperature = copyMercSDTDualDeltaTsPoint.Temperature;
            SampleDeltaT = copyMercSDTDualDeltaTsPoint.SampleDeltaT;
            ReferenceDeltaT = copyMercSDTDualDeltaTsPoint.ReferenceDeltaT;
        }

        public Object Clone()
        {
            var item = new SDTDualDeltaTPoints();
            item.CopyFrom(this);
            return item;
        }
    }
}
