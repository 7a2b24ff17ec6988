using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    /// <summary>
    /// This class is used to set the sample mode onto the CORTEX
    /// </summary>
    public class SDTCmdSetSampleModeCommand : MercuryCommand
    {
        public SDTCmdSetSampleModeCommand()
            : base(0x03010010u, InstrumentCommandType.SET, "SDTCmdSetSampleModeCommand")
        {
        }

        public SampleModeEnum Mode { get; set; }

        /// <summary>
        /// Mode goes out as its underlying int, so renumbering SampleModeEnum members changes what
        /// the instrument receives. An unset Mode sends the enum's zero value.
        /// </summary>
        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            writer.Write((int)Mode);
        }

        public override string ToString()
        {
            return "SDTCmdSetSampleModeCommand";
        }

        /// <summary>
        /// Get a copy of the input object settings to this object instance.
        /// </summary>
        /// <param name="o">Object to copy setting from</param>
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            SDTCmdSetSampleModeCommand newSDTCmdSetSampleModeCommand = o as SDTCmdSetSampleModeCommand;
            CheckParameter.ForAsFailure(newSDTCmdSetSampleModeCommand);

            Mode = newSDTCmdSetSampleModeCommand.Mode;
        }

        public override object Clone()
        {
            // The copy carries Mode plus whatever base.CopyFrom transfers.
            SDTCmdSetSampleModeCommand tmp = new SDTCmdSetSampleModeCommand();
            tmp.CopyFrom(this);
            return tmp;
        }
    }
}
