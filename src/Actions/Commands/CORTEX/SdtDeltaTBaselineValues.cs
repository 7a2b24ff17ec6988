using System;
using System.Collections.Generic;
using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    /// <summary>
    /// This class is used to hold the delta t values for a given DSC Tzero pan.
    /// </summary>
    public class SdtDeltaTBaselineValues : ICloneable, IDeepCopyableFrom
    {
        /// <summary>
        /// Temperature of the corresponding baseline
        /// </summary>
        public float Temp { get; set; }

        /// <summary>
        /// Gets or sets the delta T baseline value
        /// </summary>
        public float Baseline { get; set; }

        /// <summary>
        /// CTOR
        /// </summary>
        public SdtDeltaTBaselineValues()
        {

        }

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="temp">Temperature</param>
        /// <param name="baseline">Corresponding baseline</param>
        public SdtDeltaTBaselineValues(float temp, float baseline)
        {
            Temp = temp;
            Baseline = baseline;
        }

        #region ICloneable/IDeepCopyableFrom Members

        /// <summary>
        /// Create a full deep copy of the input
        /// </summary>
        /// <param name="o">object ot copy from</param>
        public void CopyFrom(object o)
        {
            // The argument goes through CheckParameter before any field is read. Both fields are
            // value copies, so the result shares nothing with the source.
            CheckParameter.ForNull(o);
            SdtDeltaTBaselineValues tmp = o as SdtDeltaTBaselineValues;
            CheckParameter.ForAsFailure(tmp);

            Temp = tmp.Temp;
            Baseline = tmp.Baseline;
        }

        /// <summary>
        /// Clone this instance
        /// </summary>
        /// <returns>clone</returns>
        public object Clone()
        {
            // The parameterless constructor leaves Temp and Baseline at 0 until CopyFrom
            // overwrites them.
            SdtDeltaTBaselineValues tmp = new SdtDeltaTBaselineValues();
            tmp.CopyFrom(this);

            return tmp;
        }
        #endregion
    }
}
