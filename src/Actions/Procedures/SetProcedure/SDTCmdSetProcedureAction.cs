/*
 * Models a SET procedure action made of an SDTSetupSectionData, a SignalSectionData and the items
 * MercuryProcedure holds. Reads and writes take the sections in a fixed order, setup, signal, then
 * base, and ProcedureGuid is stored inside the setup section. The action is valid only when it has
 * items and each of them is valid.
 */
using System;
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentMercury;
using CalroVex.InstrumentSupport;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdSetProcedureAction : MercuryProcedure
    {
        public SDTCmdSetProcedureAction(IMercuryInstrument instrument)
            : base(instrument, 0x03010000u, InstrumentCommandType.SET, "SDTCmdSetProcedureAction")
        {
            SetupSection = new SDTSetupSectionData();
            SignalSection = new SignalSectionData();

            // Only this constructor sets Version to 1; the parameterless one leaves Version as the
            // base sets it.
            Version = 1;
        }

        // This constructor is used only when de-serializing the command from the GUI
        public SDTCmdSetProcedureAction()
            : base(0x03010000u, InstrumentCommandType.SET, "SDTCmdSetProcedureAction")
        {
            // Creating the sections here lets GUI deserialization or CopyFrom fill them without an
            // instrument.
            SetupSection = new SDTSetupSectionData();
            SignalSection = new SignalSectionData();
        }

        public override Guid ProcedureGuid
        {
            get { return (SetupSection as SDTSetupSectionData).ProcedureID; }
            // The setter writes into the setup section, so the new GUID is serialized as the
            // ProcedureID field.
            set { (SetupSection as SDTSetupSectionData).ProcedureID = new Guid(value.ToByteArray()); }
        }

        public override bool IsValid
        {
            get
            {
                // Having no items counts as invalid; after that, the first item that is not valid
                // makes the whole action invalid.
                if (Count == 0) return false;
                foreach (var it in this)
                {
                    if (!it.IsValid) return false;
                }
                return true;
            }
        }

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            SetupSection.ReadFromBinary(reader, instrumentVersion);
            SignalSection.ReadFromBinary(reader, instrumentVersion);
            base.ReadFromBinary(reader, instrumentVersion);
        }

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            // Reversing this order would make ReadFromBinary, which uses the same sequence, parse
            // sections from the wrong bytes.
            SetupSection.WriteToBinary(writer, instrumentVersion);
            SignalSection.WriteToBinary(writer, instrumentVersion);
            base.WriteToBinary(writer, instrumentVersion);
        }

        public override string ToString()
        {
            return "";
        }

        public bool FromString(string text)
        {
            return false;
        }

        public override object Clone()
        {
            // The clone is built without an instrument, and CopyFrom brings over the rest of the
            // state.
            SDTCmdSetProcedureAction tmp = new SDTCmdSetProcedureAction();
            tmp.CopyFrom(this);
            return tmp;
        }
    }
}
