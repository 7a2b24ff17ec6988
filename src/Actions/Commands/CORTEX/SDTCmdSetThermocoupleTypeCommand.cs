using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;
using CalroVex.MercuryInstrumentService;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    /// <summary>
    /// This class is used to set the thermocouple type onto the CORTEX
    /// </summary>
    public class SDTCmdSetThermocoupleTypeCommand : MercuryCommand
    {
        /// <summary>
        /// The id and SET command type given to the base identify this command.
        /// </summary>
        public SDTCmdSetThermocoupleTypeCommand()
            : base(0x03010002u, InstrumentCommandType.SET, "SDTCmdSetThermocoupleTypeCommand")
        {
        }

        public MercuryThermocoupleTypeEnum ThermocoupleType { get; set; }

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            // The base header is written first, then the enum as a 4-byte int. Changing the enum's
            // numeric values changes the bytes sent to the instrument.
            writer.Write((int)ThermocoupleType);
        }

        public override string ToString()
        {
            return "SDTCmdSetThermocoupleTypeCommand";
        }

        /// <summary>
        /// Get a copy of the input object settings to this object instance.
        /// </summary>
        /// <param name="o">Object to copy setting from</param>
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            SDTCmdSetThermocoupleTypeCommand newSDTCmdSetThermocoupleTypeCommand = o as SDTCmdSetThermocoupleTypeCommand;
            // The "as" cast yields null for any other type; this check rejects it before
            // ThermocoupleType is copied.
            CheckParameter.ForAsFailure(newSDTCmdSetThermocoupleTypeCommand);

            ThermocoupleType = newSDTCmdSetThermocoupleTypeCommand.ThermocoupleType;
        }

        public override object Clone()
        {
            SDTCmdSetThermocoupleTypeCommand tmp = new SDTCmdSetThermocoupleTypeCommand();
            tmp.CopyFrom(this);
            return tmp;
        }
    }
}
