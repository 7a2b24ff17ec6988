/*
 * Holds one temperature and Cp pair; Clone's member copy is complete because both are floats.
 */
using System;

namespace CalroVex.InstrumentSupport
{
    public class HeatCapacityValues : ICloneable
    {
        public float Temp { get; set; }
        public float Cp { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
