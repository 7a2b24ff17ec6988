/*
 * A SET command carrying one MercuryExothermDirectionEnum value, written after the base payload;
 * CopyFrom and Clone copy that value along with the inherited state. It has no ReadFromBinary of
 * its own.
 */
using CalroVex.MercuryDeviceSupport;
using CalroVex.InstrumentSupport;
using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdSetExothermDownCommand : MercuryCommand
    {
        public SDTCmdSetExothermDownCommand()
            : base( (uint)CommandCodes.SDTCmdSetExothermDownCommand, InstrumentCommandType.SET, "SDTCmdSetExothermDownCommand" )
        {
            
        }

        public MercuryExothermDirectionEnum ExothermDirection { get; set; }

        public override void WriteToBinary(System.IO.BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            // The enum goes out as a 4-byte signed int, the same size the get response reads back
            // as a UInt32.
            writer.Write((int)ExothermDirection);
        }

        public override string ToString()
        {
            return "SDTCmdSetExothermDownCommand";
        }

        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o, "SDTCmdSetExothermDownCommand.CopyFrom");
            var c = o as SDTCmdSetExothermDownCommand;
            CheckParameter.ForAsFailure(c, "c");
            ExothermDirection = c.ExothermDirection;
        }

        public override object Clone()
        {
            // Clone starts from a new instance, whose direction is the enum's default until
            // CopyFrom sets it.
            var obj = new SDTCmdSetExothermDownCommand();
            obj.CopyFrom(this);
            return obj;
        }
    }
}
