/*
 * Holds the tare data of one tray location in settable properties; Clone's member copy is fully
 * independent, because every property is a value type.
 */
using System;

namespace CalroVex.InstrumentSupport.TrayAndPans
{
    /// <summary>
    /// The tare status of one tray location.
    /// </summary>
    public class MercuryTareStatusItem : ICloneable
    {
        public bool SelectForTare { get; set; }
        public MercuryPanTypesEnum PanType { get; set; }
        public MercurySensorLocation SensorLocation { get; set; }
        public uint TrayLocation { get; set; }
        public MercuryTareState TareState { get; set; }
        public double Tare { get; set; }
        public bool IsUsed { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
