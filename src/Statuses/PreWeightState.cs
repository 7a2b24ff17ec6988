/*
 * States a pan's pre-weigh can report: idle, in progress or done.
 */
namespace CalroVex.InstrumentMercuryTypesSdt.Statuses
{
    public enum PreWeightState
    {
        PreWgtStateIdle = 0,
        PreWgtStateInProgress = 1,
        PreWgtStateDone = 2,
    }
}
