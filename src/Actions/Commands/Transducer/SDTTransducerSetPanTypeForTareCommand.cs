/*
 * Builds the command that sets the pan type for one tray location before taring. It is sent as the
 * base command data followed by the location and the pan type, each as 32 bits, and it can be
 * copied and cloned.
 */
using System;
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport.TrayAndPans;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.Transducer
{
    public class SDTTransducerSetPanTypeForTareCommand : MercuryCommand
    {
        public uint TrayLocation { get; set; }
        public MercuryPanTypesEnum PanType { get; set; }

        public SDTTransducerSetPanTypeForTareCommand()
            : base((uint)CommandCodes._eCmdSDTTransducerSelectTrayPanType, InstrumentCommandType.UnknownCommand) { }

        /// <summary>
        /// After the base data, writes the location and then the pan type enum cast to uint, 8
        /// bytes in all; the receiver relies on that order.
        /// </summary>
        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            writer.Write(TrayLocation);
            writer.Write((uint)PanType);
        }

        /// <summary>
        /// Base state is copied first; both fields are then taken only from a non-null command of
        /// this type.
        /// </summary>
        public override void CopyFrom(Object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);
            var copySDTTransducerSetPanTypeForTareCommand = o as SDTTransducerSetPanTypeForTareCommand;
            CheckParameter.ForAsFailure(copySDTTransducerSetPanTypeForTareCommand);
            TrayLocation = copySDTTransducerSetPanTypeForTareCommand.TrayLocation;
            PanType = copySDTTransducerSetPanTypeForTareCommand.PanType;
        }

        /// <summary>
        /// Clone fills an empty command through CopyFrom.
        /// </summary>
        public override object Clone()
        {
            var item = new SDTTransducerSetPanTypeForTareCommand();
            item.CopyFrom(this);
            return item;
        }
    }
}
