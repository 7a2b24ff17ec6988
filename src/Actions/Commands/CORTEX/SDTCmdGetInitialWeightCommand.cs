/*
 * Defines a GET command with no payload of its own. It passes a fixed command id, the GET type and
 * its name to MercuryCommand, and adds no fields or WriteToBinary override, so only base state is
 * sent and cloned.
 */
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    /// <summary>
    /// This class is used to retrieves the initial weight from the ETC.
    /// </summary>
    public class SDTCmdGetInitialWeightCommand : MercuryCommand
    {
        public SDTCmdGetInitialWeightCommand()
            : base(0x0200000Au, InstrumentCommandType.GET, "SDTCmdGetInitialWeightCommand")
        {
        }

        public override string ToString()
        {
            return "SDTCmdGetInitialWeightCommand";
        }

        /// <summary>
        /// A new instance is built, checked against this with CheckParameter.ForMismatchedType, and
        /// then given this object's base state through CopyFrom.
        /// </summary>
        public override object Clone()
        {
            SDTCmdGetInitialWeightCommand tmp = new SDTCmdGetInitialWeightCommand();
            CheckParameter.ForMismatchedType(tmp, this);
            tmp.CopyFrom(this);
            return tmp;
        }
    }
}
