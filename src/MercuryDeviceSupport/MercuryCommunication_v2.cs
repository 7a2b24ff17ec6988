namespace CalroVex.MercuryDeviceSupport
{
    public static class MercuryCommunication_v2
    {
        /// <summary>
        /// From this instrument version on, calibrations carry the time they were applied.
        /// </summary>
        public const int kVersion = 2;
    }
}
