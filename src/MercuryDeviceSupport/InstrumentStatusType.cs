namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>
    /// Codes of the statuses the instrument sends of its own accord (0x0302xxxx).
    /// </summary>
    public enum InstrumentStatusType : uint
    {
        /// <summary>
        /// The pre-weigh data status uses 0x0302100E directly in its constructor, not a member of
        /// this enum.
        /// </summary>
        _eStSDTTransducerPreWeighStatus = 0x0302100C,
        _eStSDTTransducerTareStatus = 0x0302100D,
        _eStSDTTransducerTareStateChangeStatus = 0x0302100F,
    }
}
