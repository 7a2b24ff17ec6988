/*
 * Defines a GET request for the sample pan's pre-weigh data. It carries no payload; its code, type
 * and name all live in the base MercuryCommand.
 */
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.Transducer
{
    public class SDTTransducerGetSamplePreWeighData : MercuryCommand
    {
        public SDTTransducerGetSamplePreWeighData() 
            : base((uint)CommandCodes._eCmdSDTTransducerGetSamplePreWeighData, InstrumentCommandType.GET, "SDTTransducerGetSamplePreWeighData")
        { }

        public override string ToString()
        {
            return "SDTTransducerGetSamplePreWeighData";
        }

        /// <summary>
        /// After checking that the new item and this one are the same type, Clone copies the
        /// inherited request state through CopyFrom.
        /// </summary>
        public override object Clone()
        {
            var item = new SDTTransducerGetSamplePreWeighData();
            CheckParameter.ForMismatchedType(item, this);

            item.CopyFrom(this);
            return item;
        }
    }
}
