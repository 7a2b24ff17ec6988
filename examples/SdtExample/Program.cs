/*
 * Plays the instrument's side by writing a weight calibration answer into memory. It reads that
 * answer back into a response, builds the matching set command from it and prints the command's
 * bytes. It then builds a procedure with a setup section and one isothermal segment and prints its
 * validity and bytes. Last, it lists the test types for standard mode at expert level. Every read
 * and write uses the same InstrumentVersion.
 */
using System;
using System.IO;
using CalroVex.InstrumentMercuryTypesSdt;
using CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX;
using CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.FEP.Segments;
using CalroVex.InstrumentSupport;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.SdtExample
{
    /// <summary>
    /// The instrument software's part: the bytes the instrument would answer are made here.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Passed to every ReadFromBinary and WriteToBinary call here; it equals
        /// MercuryCommunication_v2.kVersion.
        /// </summary>
        private const int InstrumentVersion = 2;

        public static void Main()
        {
            // The instrument's answer to SDTCmdGetWeightCalibrationCommand: GUID, nine weights and gains, time applied
            MemoryStream answer = new MemoryStream();
            // The answer totals 60 bytes: 16 for the GUID, 36 for the nine floats at 4 bytes each,
            // and 8 for the time as the 64-bit value from ToBinary.
            BinaryWriter instrument = new BinaryWriter(answer);
            instrument.Write(Guid.NewGuid().ToByteArray());
            foreach (float value in new[] { 1012.5f, 1011.8f, 0.998f, 1020.1f, 1019.6f, 1.002f, 0.99f, 101.2f, 102.3f })
            {
                instrument.Write(value);
            }
            instrument.Write(DateTime.UtcNow.ToBinary());

            SDTCmdGetWeightCalibrationCommand get = new SDTCmdGetWeightCalibrationCommand();
            SDTCmdGetWeightCalibrationResponse response = new SDTCmdGetWeightCalibrationResponse();
            // The writer left answer's position at its end, so the reader gets a fresh stream over
            // a copy of the bytes, which starts at position 0.
            response.ReadFromBinary(new BinaryReader(new MemoryStream(answer.ToArray())), InstrumentVersion);
            SDTCmdSetWeightCalibrationCommand set = new SDTCmdSetWeightCalibrationCommand(response);
            Console.WriteLine($"{get.Name} answered calibration {response.GUID}");
            Console.WriteLine($"{set.Name} 0x{set.Id:X8}: {Hex(set)}");

            // A procedure: setup section, one isothermal segment
            SDTCmdSetProcedureAction procedure = new SDTCmdSetProcedureAction(null);
            // The indexer takes a parameter name, and the SetupSectionData base throws
            // ArgumentException for a name a subclass does not handle.
            procedure.SetupSection["SamplePanNumberToLoad"] = 1;
            procedure.SetupSection["ReferencePanNumberToLoad"] = 2;
            SDTCmdFEPIsothermalSegment isothermal = new SDTCmdFEPIsothermalSegment();
            isothermal["IsothermTime"] = 10;
            procedure.Add(isothermal);
            Console.WriteLine($"{procedure.Name} with {isothermal}: valid {procedure.IsValid}");
            Console.WriteLine($"{procedure.Name} 0x{procedure.Id:X8}: {Hex(procedure)}");

            Console.WriteLine("Standard test types:");
            foreach (var testType in SdtTestTypes.GetFilteredList(MercuryTestMode.Standard, ApplicationUserLevel.Expert))
            {
                Console.WriteLine($"  {testType.Key}: {testType.Value}");
            }
        }

        /// <summary>
        /// Writes the command's payload into a new stream and formats it as space-separated hex
        /// pairs; for example, bytes 0x01 0x2F give "01 2F".
        /// </summary>
        private static string Hex(MercuryCommand command)
        {
            MemoryStream bytes = new MemoryStream();
            command.WriteToBinary(new BinaryWriter(bytes), InstrumentVersion);
            return BitConverter.ToString(bytes.ToArray()).Replace("-", " ");
        }
    }
}
