/*
 * Defines a GET request for the reference pan's pre-weigh data. It carries no payload; its code,
 * type and name all live in the base MercuryCommand.
 */
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.Transducer
{
    public class SDTTransducerGetRefPreWeighData : MercuryCommand
    {
        public SDTTransducerGetRefPreWeighData() 
            : base((uint)CommandCodes._eCmdSDTTransducerGetRefPreWeighData, InstrumentCommandType.GET, "SDTTransducerGetRefPreWeighData")
        { }

        public override string ToString()
        {
            return "SDTTransducerGetRefPreWeighData";
        }

        /// <summary>
        /// After checking that the new item and this one are the same type, Clone copies the
        /// inherited request state through CopyFrom.
        /// </summary>
        public override object Clone()
        {
            var item = new SDTTransducerGetRefPreWeighData();
            CheckParameter.ForMismatchedType(item, this);

            item.CopyFrom(this);
            return item;
        }
    }
}
