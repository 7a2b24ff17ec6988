using System;

namespace CalroVex.InstrumentSupport
{
    /// <summary>
    /// A command that sends a calibration to the instrument.
    /// </summary>
    public interface IMercuryCalibrationCommand
    {
        Guid GUID { get; set; }
        void InitWithCalibration(IMercuryCalibration response);
    }
}
