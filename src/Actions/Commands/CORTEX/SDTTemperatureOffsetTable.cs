/*
 * A pair of float values, a correct and a measured value, that can be copied: CopyFrom copies both
 * values from another instance of the same type, and Clone returns a new instance filled that way.
 */
using System;
using CalroVex.MercuryDeviceSupport;
using CalroVex.InstrumentSupport;
using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTTemperatureOffsetTable : ICloneable, IDeepCopyableFrom
    {
        public float Correct { get; set; }
        public float Measured { get; set; }

        #region ICloneable/IDeepCopyableFrom Members

        public void CopyFrom(object o)
        {
            CheckParameter.ForNull(o, "SDTTemperatureOffsetTable.CopyFrom");
            // An object of any other type fails the as-cast and reaches
            // CheckParameter.ForAsFailure as null.
            SDTTemperatureOffsetTable c = o as SDTTemperatureOffsetTable;
            CheckParameter.ForAsFailure(c, "c");
            Correct = c.Correct;
            Measured = c.Measured;
        }

        public object Clone()
        {
            SDTTemperatureOffsetTable obj = new SDTTemperatureOffsetTable();
            obj.CopyFrom(this);
            return obj;
        }

        #endregion
                
    }
}
