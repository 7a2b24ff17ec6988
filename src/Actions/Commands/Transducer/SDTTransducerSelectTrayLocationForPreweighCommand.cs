/*
 * Builds the command that names which tray locations to pre-weigh. It is sent as the base command
 * data followed by a count and the list of locations, and copies get their own list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.Transducer
{
    public class SDTTransducerSelectTrayLocationForPreweighCommand : MercuryCommand
    {
        /// <summary>
        /// Starts as an empty list in the constructor; callers add tray locations before the
        /// command is written.
        /// </summary>
        public List<uint> PansToPreWeigh { get; set; }

        public SDTTransducerSelectTrayLocationForPreweighCommand()
            : base((uint)CommandCodes._eCmdSDTTransducerSelectTrayLocationForPreweigh, InstrumentCommandType.UnknownCommand)
        {
            PansToPreWeigh = new List<uint>();
        }

        /// <summary>
        /// Layout after the base data: the count as a 4-byte int, then each location as a 4-byte
        /// uint. For example, locations 3 and 7 add 2, 3, 7, which is 12 bytes; an empty list adds
        /// only the count 0.
        /// </summary>
        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            writer.Write(PansToPreWeigh.Count);
            foreach (var trayLocation in PansToPreWeigh)
            { 
                writer.Write(trayLocation);
            }
        }

        public override void CopyFrom(Object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);
            var copySDTTransducerSelectTrayLocationForPreweighCommand = o as SDTTransducerSelectTrayLocationForPreweighCommand;
            CheckParameter.ForAsFailure(copySDTTransducerSelectTrayLocationForPreweighCommand);
            // A new list is made from the source's items, so later edits to either command's list
            // do not reach the other.
            PansToPreWeigh = new List<uint>(copySDTTransducerSelectTrayLocationForPreweighCommand.PansToPreWeigh);
        }

        public override object Clone()
        {
            var item = new SDTTransducerSelectTrayLocationForPreweighCommand();
            item.CopyFrom(this);
            return item;
        }
    }
}
