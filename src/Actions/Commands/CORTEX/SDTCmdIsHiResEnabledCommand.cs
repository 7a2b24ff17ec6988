using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    /// <summary>
    /// GET query asking whether hi-res is enabled. It has no payload of its own, and the answer is
    /// parsed by SDTCmdIsHiResEnabledCommandResponse.
    /// </summary>
    public class SDTCmdIsHiResEnabledCommand : MercuryCommand
    {
        public SDTCmdIsHiResEnabledCommand()
            : base((uint)CommandCodes.SDT_IS_HI_RES_ENABLED, InstrumentCommandType.GET, nameof(SDTCmdIsHiResEnabledCommand))
        { }

        public override string ToString()
        {
            return nameof(SDTCmdIsHiResEnabledCommand);
        }

        public override object Clone()
        {
            SDTCmdIsHiResEnabledCommand c = new SDTCmdIsHiResEnabledCommand();

            CheckParameter.ForMismatchedType(c, this);      // make sure the C# object types match as a defensive coding measure
            c.CopyFrom(this);           // copy the public properties to the destination object

            return c;
        }
    }
}
