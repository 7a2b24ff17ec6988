using System;

namespace CalroVex.InstrumentSupport
{
    /// <summary>
    /// A calibration read from the instrument, from which the matching set-command is built.
    /// </summary>
    public interface IMercuryCalibration : ISupportTimeApplied
    {
        CalibrationTypes CalibrationType { get; }
        Guid GUID { get; set; }
        bool IsValid { get; }
    }
}
