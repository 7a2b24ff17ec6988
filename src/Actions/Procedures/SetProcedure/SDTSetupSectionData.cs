/*
 * Holds the SDT-specific setup fields of a procedure and serializes them after the base setup
 * section as a uint length followed by a fixed record. The record is a 16-byte GUID, three uints,
 * two booleans stored as uint 0/1, a float, a uint sample mode, and, for instrument version 1 and
 * up, a trailing EndOfRunDelay float. Parms and the string indexer expose seven of these fields as
 * floats for generic editing. CopyFrom copies every field, including the two the indexer does not
 * cover.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport;
using CalroVex.InstrumentSupport.TrayAndPans;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTSetupSectionData : SetupSectionData
    {
        /// <summary>
        /// 48 is the byte count of the record after the length word: 16 for the GUID, 7 × 4 for the
        /// uint and float fields, and 4 for EndOfRunDelay.
        /// </summary>
        private uint _length = 48;

        /// <summary>
        /// This is the constructor
        /// </summary>
        public SDTSetupSectionData()
        {
            // Each new instance gets a fresh procedure GUID unless ReadFromBinary or CopyFrom
            // replaces it.
            ProcedureID = Guid.NewGuid();
            EndOfRunDelay = 0;
            AirCoolEnable = true;
            CoolUntilTemperature = 50f;
        }
        /// <summary>
        /// Always adds the full 48 bytes, whatever instrument version is later used for writing.
        /// </summary>
        public override int Length
        {
            get
            {
                return base.Length + (int)_length;
            }
        }

        // This is the GUID of the procedure that should be loaded
        public Guid ProcedureID { get; set; }

        public uint SamplePanNumberToLoad { get; set; }

        public uint ReferencePanNumberToLoad { get; set; }

        /// <summary>
        /// MercuryPanType Legacy or Alternative. or Manual
        /// </summary>
        public MercuryPanTypesEnum MercuryPanType { get; set; }

        /// <summary>
        /// Should weight stabilization be skipped
        /// </summary>
        public bool SkipWeightStabilization { get; set; }

        /// <summary>
        /// AirCoolOnAtEndOfRun T/F
        /// </summary>
        public bool AirCoolEnable { get; set; }
        /// <summary>
        /// CoolUntilTemperatureTemperature Amount in celsius
        /// </summary>
        public float CoolUntilTemperature { get; set; }

        /// <summary>
        /// Not listed in Parms and not reachable through the indexer; it can only be set directly,
        /// by CopyFrom, or by ReadFromBinary.
        /// </summary>
        public float EndOfRunDelay { get; set; }

        // SDT Sample mode
        public uint SampleMode { get; set; }

        /// <summary>
        /// A new list is built on each call, and its names match the indexer's case labels one for
        /// one.
        /// </summary>
        public override List<string> Parms
        {
            get
            {
                return new List<string>
                {
                   "SamplePanNumberToLoad",
                   "ReferencePanNumberToLoad",
                   "MercuryPanType",
                   "SkipWeightStabilization",
                   "AirCoolEnable",
                   "CoolUntilTemperature",
                   "SampleMode",
                };
            }
        }
        /// <summary>
        /// [] index operator
        /// </summary>
        /// <param name="index">string reference parm</param>
        /// <returns>float value</returns>
        public override float this[string index]
        {
            get
            {
                switch (index)
                {
                    case "SamplePanNumberToLoad":
                        return SamplePanNumberToLoad;
                    case "ReferencePanNumberToLoad":
                        return ReferencePanNumberToLoad;
                    case "MercuryPanType":
                        return (int)MercuryPanType;
                    case "SkipWeightStabilization":
                        // Booleans come back as 1 or 0 so all parameters share the float type.
                        return SkipWeightStabilization ? 1 : 0;
                    case "AirCoolEnable":
                        return (AirCoolEnable) ? 1 : 0;
                    case "CoolUntilTemperature":
                        return CoolUntilTemperature;
                    case "SampleMode":
                        return SampleMode;
                }

                // if we reached this point we didnt find the requested parameter
                throw new ArgumentException(string.Format("SDTSetupSectionData unknown parm:{0}", index));
            }
            // Any name outside the seven cases throws ArgumentException, just as the getter does.
            set
            {
                switch (index)
                {
                    case "SamplePanNumberToLoad":
                        SamplePanNumberToLoad = (uint)value; return;
                    case "ReferencePanNumberToLoad":
                        ReferencePanNumberToLoad = (uint)value; return;
                    case "MercuryPanType":
                        MercuryPanType = (MercuryPanTypesEnum)(int)value; return;
                    case "SkipWeightStabilization":
                        // The float is truncated to int first, so 1.0 and 1.9 both give true,
                        // while 0.5 or 2 give false.
                        SkipWeightStabilization = ((int)value == 1) ? true : false; return;
                    case "AirCoolEnable":
                        AirCoolEnable = ((int)value == 1) ? true : false; return;
                    case "CoolUntilTemperature":
                        CoolUntilTemperature = value; return;
                    case "SampleMode":
                        SampleMode = (uint)value; return;
                }

                // if we reached this point we didnt find the requested parameter
                throw new ArgumentException(string.Format("SDTSetupSectionData unknown parm:{0}", index));
            }
        }

        /// <summary>
        /// Fields are read in the same order WriteToBinary writes them, after the base section.
        /// </summary>
        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);
            // The stored length decides whether EndOfRunDelay is present; 44 means it was left
            // out.
            uint length = reader.ReadUInt32();

            ProcedureID = new Guid(reader.ReadBytes(16));
            SamplePanNumberToLoad = reader.ReadUInt32();
            ReferencePanNumberToLoad = reader.ReadUInt32();
            MercuryPanType = (MercuryPanTypesEnum)reader.ReadUInt32();

            // Only the exact value 1 means true; any other uint reads as false.
            SkipWeightStabilization = (reader.ReadUInt32() == 1) ? true : false;
            AirCoolEnable = (reader.ReadUInt32() == 1) ? true : false;
            CoolUntilTemperature = reader.ReadSingle();

            SampleMode = reader.ReadUInt32();

            // Both conditions must hold; if either fails, EndOfRunDelay is not read and keeps its
            // previous value, 0 on a new instance.
            if ((length == _length) && (instrumentVersion >= 1))
            {
                EndOfRunDelay = reader.ReadSingle();
            }
        }

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);

            uint length = _length;
            // For version 0 the length becomes 48 − 4 = 44, matching the record without the
            // trailing float.
            if (instrumentVersion < 1)
                length -= sizeof(float);    // subtract out length of EndOfRunDelay

            writer.Write(length);

            writer.Write(ProcedureID.ToByteArray());
            writer.Write(SamplePanNumberToLoad);
            writer.Write(ReferencePanNumberToLoad);
            writer.Write((uint)MercuryPanType);

            writer.Write((uint)(SkipWeightStabilization ? 1 : 0));
            writer.Write((uint)(AirCoolEnable ? 1 : 0));

            writer.Write(CoolUntilTemperature);

            writer.Write(SampleMode);

            // This condition matches the length adjustment above, so the length written always
            // equals the bytes that follow it.
            if (instrumentVersion >= 1)
            {
                writer.Write(EndOfRunDelay);
            }
        }

        public override object Clone()
        {
            SDTSetupSectionData tmp = new SDTSetupSectionData();
            tmp.CopyFrom(this);
            return tmp;
        }

        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);

            CheckParameter.ForNull(o);

            SDTSetupSectionData setup = o as SDTSetupSectionData;
            CheckParameter.ForAsFailure(setup);
            // The GUID is rebuilt from its bytes, so the copy shares the source's procedure
            // identity.
            ProcedureID = new Guid(setup.ProcedureID.ToByteArray());

            SamplePanNumberToLoad = setup.SamplePanNumberToLoad;
            ReferencePanNumberToLoad = setup.ReferencePanNumberToLoad;
            MercuryPanType = setup.MercuryPanType;
            SkipWeightStabilization = setup.SkipWeightStabilization;
            AirCoolEnable = setup.AirCoolEnable;
            CoolUntilTemperature = setup.CoolUntilTemperature;
            SampleMode = setup.SampleMode;
            // EndOfRunDelay is copied here even though the indexer does not expose it, so clones
            // keep it.
            EndOfRunDelay = setup.EndOfRunDelay;
        }
    }
}
