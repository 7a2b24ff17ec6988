/*
 * Holds one heat-flow calibration point as three floats; Clone returns a member copy that is
 * independent because every field is a value.
 */
using System;

namespace CalroVex.InstrumentSupport
{
    public class MercuryHeatFlowCalibrationPoint : ICloneable
    {
        public float Temperature { get; set; }
        public float ECurve { get; set; }
        public float Baseline { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
