namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>
    /// The kind of a command: whether it gets an item from the instrument or sets one.
    /// </summary>
    public enum InstrumentCommandType
    {
        /// <summary>
        /// 0 is the default value, so an uninitialized command type reads as UnknownCommand.
        /// </summary>
        UnknownCommand = 0,
        GET = 1,
        SET = 2,
    }
}
