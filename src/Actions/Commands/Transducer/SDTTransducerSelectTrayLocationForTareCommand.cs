/*
 * Builds the command that names which tray locations to tare. It is sent as the base command data
 * followed by a count and the list of locations, and copies get their own list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.Transducer
{
    public class SDTTransducerSelectTrayLocationForTareCommand : MercuryCommand
    {
        /// <summary>
        /// Starts as an empty list in the constructor; callers add tray locations before the
        /// command is written.
        /// </summary>
        public List<uint> PansToTare { get; set; }

        public SDTTransducerSelectTrayLocationForTareCommand()
            : base((uint)CommandCodes._eCmdSDTTransducerSelectTrayLocationForTare, InstrumentCommandType.UnknownCommand)
        {
            PansToTare = new List<uint>();
        }

        /// <summary>
        /// Layout after the base data: the count as a 4-byte int, then each location as a 4-byte
        /// uint. For example, locations 1, 2 and 5 add 3, 1, 2, 5, which is 16 bytes; an empty list
        /// adds only 0.
        /// </summary>
        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            writer.Write(PansToTare.Count);
            foreach (var trayLocation in PansToTare)
            { 
                writer.Write(trayLocation);
            }
        }

        public override void CopyFrom(Object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);
            var copySDTTransducerSelectTrayLocationForTareCommand = o as SDTTransducerSelectTrayLocationForTareCommand;
            CheckParameter.ForAsFailure(copySDTTransducerSelectTrayLocationForTareCommand);
            // Copying builds a new list, so the clone and the source never share one list
            // instance.
            PansToTare = new List<uint>(copySDTTransducerSelectTrayLocationForTareCommand.PansToTare);
        }

        public override object Clone()
        {
            var item = new SDTTransducerSelectTrayLocationForTareCommand();
            item.CopyFrom(this);
            return item;
        }
    }
}
