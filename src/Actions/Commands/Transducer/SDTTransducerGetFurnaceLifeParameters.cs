/*
 * Defines a GET request for the furnace life parameters. It carries no data; the base
 * MercuryCommand holds its code, type and name, and the reply is the matching response type.
 */
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.Transducer
{
    public class SDTTransducerGetFurnaceLifeParameters : MercuryCommand
    {
        public SDTTransducerGetFurnaceLifeParameters() 
            : base((uint)CommandCodes._eCmdSDTTransducerGetFurnaceLifeParameters, InstrumentCommandType.GET, "SDTTransducerGetFurnaceLifeParameters")
        { }

        public override string ToString()
        {
            return "SDTTransducerGetFurnaceLifeParameters";
        }

        /// <summary>
        /// After checking that the new item and this one are the same type, Clone copies the
        /// inherited request state through CopyFrom.
        /// </summary>
        public override object Clone()
        {
            var item = new SDTTransducerGetFurnaceLifeParameters();
            CheckParameter.ForMismatchedType(item, this);

            item.CopyFrom(this);
            return item;
        }
    }
}
