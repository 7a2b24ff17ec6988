/*
 * Builds the command that picks the tare sensor location for one tray location. It is sent as the
 * base command data followed by the tray location and the sensor location, each as 32 bits, and it
 * can be copied and cloned.
 */
using System;
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport;
using CalroVex.MercuryDeviceSupport;


namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.Transducer
{
    public class SDTTransducerSetTrayLocationTareTypeCommand : MercuryCommand
    {
        public uint TrayLocation { get; set; }
        public MercurySensorLocation SensorLocation { get; set; }

        public SDTTransducerSetTrayLocationTareTypeCommand()
            : base((uint)CommandCodes._eCmdSDTTransducerSelectTrayTareType, InstrumentCommandType.UnknownCommand) { }

        /// <summary>
        /// After the base data, writes the tray location and then the sensor location enum cast to
        /// uint, 8 bytes in all, in that order.
        /// </summary>
        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            writer.Write(TrayLocation);
            writer.Write((uint)SensorLocation);
        }

        /// <summary>
        /// Base state is copied first; both fields are then taken only from a non-null command of
        /// this type.
        /// </summary>
        public override void CopyFrom(Object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);
            var copySDTTransducerSetTrayLocationTareType = o as SDTTransducerSetTrayLocationTareTypeCommand;
            CheckParameter.ForAsFailure(copySDTTransducerSetTrayLocationTareType);
            TrayLocation = copySDTTransducerSetTrayLocationTareType.TrayLocation;
            SensorLocation = copySDTTransducerSetTrayLocationTareType.SensorLocation;
        }

        /// <summary>
        /// Clone fills an empty command through CopyFrom.
        /// </summary>
        public override object Clone()
        {
            var item = new SDTTransducerSetTrayLocationTareTypeCommand();
            item.CopyFrom(this);
            return item;
        }
    }
}
