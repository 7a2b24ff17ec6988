namespace CalroVex.InstrumentMercuryTypesSdt.Statuses
{
    /// <summary>
    /// The pre-weigh values of one pan.
    /// </summary>
    public interface IPreWeighPan
    {
        /// <summary>
        /// Read-only view; values come from the pre-weigh data read.
        /// </summary>
        bool IsSelected { get; }
        bool Available { get; }
        double MeasuredWeightMg { get; }
        PreWeightState Status { get; }
    }
}
