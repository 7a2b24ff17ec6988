using System;

namespace CalroVex.InstrumentSupport
{
    public interface ISupportTimeApplied
    {
        /// <summary>
        /// The time the calibration was applied or seen by the instrument.
        /// </summary>
        DateTime TimeApplied { get; set; }
    }
}
