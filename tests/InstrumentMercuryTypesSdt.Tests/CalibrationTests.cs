/*
 * Checks each SDT calibration's get-response and set-command against hand-built instrument
 * answers. RoundTrip is the shared path: it reads the response, builds the set-command from it and
 * returns the set's bytes, so each Fact checks only the values it expects and how the sent bytes
 * compare with the answer. The Responses and Sets arrays pair the calibrations by index for the
 * theories. Those theories cover a wrong-type argument, the version 1 layout and answers that hold
 * no calibration.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX;
using CalroVex.InstrumentSupport;
using CalroVex.MercuryDeviceSupport;
using Xunit;
using static CalroVex.InstrumentMercuryTypesSdt.Tests.Wire;

namespace CalroVex.InstrumentMercuryTypesSdt.Tests
{
    public class CalibrationTests
    {
        /// <summary>
        /// One GUID per test instance, written into each answer so a test can see whether the
        /// set-command keeps it or replaces it.
        /// </summary>
        private readonly Guid _guid = Guid.NewGuid();

        /// <summary>
        /// Reads the get-response from the instrument's answer and returns the bytes of the set-command made from it.
        /// </summary>
        private static byte[] RoundTrip<TResponse>(MercuryCommand get, byte[] answer, Func<TResponse, MercuryCommand> makeSet, out TResponse response)
            where TResponse : MercuryResponse, new()
        {
            AssertGet(get);
            response = Read<TResponse>(answer);
            // A clone must write exactly the bytes the response was read from, so Clone has to
            // copy every field the layout holds.
            Assert.Equal(answer, Write((MercuryResponse)response.Clone()));

            MercuryCommand set = makeSet(response);
            // A set's code is its get's code plus 0x00010000, e.g. 0x03000003 for the weight get
            // gives 0x03010003 for the weight set.
            Assert.Equal(get.Id + 0x00010000u, set.Id);
            byte[] sent = Write(set);
            // The set's clone must write the same bytes, so Clone copies the calibration the set
            // took from the response.
            Assert.Equal(sent, Write((MercuryCommand)set.Clone()));

            // the command keeps its own calibration when the response is read again or a sibling copies from it
            MercuryCommand sibling = makeSet(response);
            // The sibling is made before the re-read and then takes the set's state through
            // CopyFrom, so both must still write sent; this needs CopyFrom to carry the GUID as
            // well as the values.
            response.ReadFromBinary(Reader(answer), InstrumentVersion);
            sibling.CopyFrom(set);
            Assert.Equal(sent, Write(set));
            Assert.Equal(sent, Write(sibling));
            return sent;
        }

        [Fact]
        public void WeightCalibrationRoundTrip()
        {
            byte[] answer = Calibration(_guid, null, Values(9));
            byte[] sent = RoundTrip(new SDTCmdGetWeightCalibrationCommand(), answer, (SDTCmdGetWeightCalibrationResponse r) => new SDTCmdSetWeightCalibrationCommand(r), out var response);
            // The weight calibration has no table, so the row count is null; the two checked
            // weights come from the answer's nine values, and TimeApplied reads back because the
            // default version writes it.
            Assert.Equal((_guid, 2.5f, 11.25f, Time), (response.GUID, response.ReferenceBeamWeightAt200C, response.SampleWeight, response.TimeApplied));
            // Equal bytes mean the set writes the same payload layout as the response, GUID and
            // time included.
            Assert.Equal(answer, sent);
        }

        [Fact]
        public void HeatFlowCalibrationRoundTrip()
        {
            byte[] answer = Calibration(_guid, 2, Values(6));
            byte[] sent = RoundTrip(new SDTCmdGetHeatFlowCalibrationCommand(), answer, (SDTCmdGetHeatFlowCalibrationResponse r) => new SDTCmdSetHeatFlowCalibrationCommand(r), out var response);
            // Two rows of three values each; the check reads a value from the second row.
            Assert.Equal(6.25f, response.ListOfCalibrationPoints[1].ECurve);
            Assert.Equal(answer, sent);
        }

        [Fact]
        public void DeltaTBaselineCalibrationRoundTrip()
        {
            byte[] answer = Calibration(_guid, 2, Values(4));
            // set is captured from the lambda so the test can check the name the set-command gives
            // itself, which is its class name.
            SDTCmdSetDeltaTBaselineCalibrationCommand set = null;
            byte[] sent = RoundTrip(new SDTCmdGetDeltaTBaselineCalibrationCommand(), answer, (SDTCmdGetDeltaTBaselineCalibrationResponse r) => set = new SDTCmdSetDeltaTBaselineCalibrationCommand(r), out var response);
            Assert.Equal(5f, response.CalPoints[1].Baseline);
            Assert.Equal(answer, sent);
            Assert.Equal(nameof(SDTCmdSetDeltaTBaselineCalibrationCommand), set.Name);
        }

        [Fact]
        public void DualWeightCalibrationRoundTrip()
        {
            byte[] answer = Calibration(_guid, 2, Values(6));
            byte[] sent = RoundTrip(new SDTCmdGetDualWeightCalibrationCommand(), answer, (SDTCmdGetDualWeightCalibrationResponse r) => new SDTCmdSetDualWeightCalibrationCommand(r), out var response);
            Assert.Equal(3.75f, response.DualWeightList[0].ReferenceWeight);
            Assert.Equal(answer, sent);
        }

        [Fact]
        public void EcalTemperatureOffsetsRoundTrip()
        {
            byte[] answer = Calibration(_guid, null, Values(3));
            byte[] sent = RoundTrip(new SDTCmdGetEcalCommand(), answer, (SDTCmdGetEcalResponse r) => new SDTCmdSetEcalCommand(r), out var response);
            Assert.Equal((_guid, 2.5f), (response.GUID, response.DeltaTOffset));
            Assert.NotEqual(_guid, new Guid(sent.Take(16).ToArray()));     // a new GUID, so the command queue sends it
            // Past the GUID the Ecal set writes the answer's bytes unchanged, the offset and the
            // time included.
            Assert.Equal(answer.Skip(16), sent.Skip(16));
        }

        [Fact]
        public void CellConstantCalibrationRoundTrip()
        {
            byte[] answer = Calibration(_guid, 2, Values(4));
            byte[] sent = RoundTrip(new SDTCmdGetKCellCalibrationCommand(), answer, (SDTCmdGetKCellCalibrationResponse r) => new SDTCmdSetKCellCalibrationCommand(r), out var response);
            Assert.Equal(2.5f, response.TemperatureTableList[0].Temperature);
            Assert.Equal(answer, sent);
        }

        [Fact]
        public void DualDeltaTCalibrationRoundTrip()
        {
            byte[] answer = Calibration(_guid, 2, Values(6));
            byte[] sent = RoundTrip(new SDTCmdGetDualDeltaTCalibrationCommand(), answer, (SDTCmdGetDualDeltaTCalibrationResponse r) => new SDTCmdSetDualDeltaTCalibrationCommand(r), out var response);
            Assert.Equal(2.5f, response.DualDeltaTList[0].SampleDeltaT);
            Assert.Equal(answer, sent);
        }

        [Fact]
        public void ReversingHeatCapacityCalibrationRoundTrip()
        {
            byte[] answer = Calibration(_guid, 2, Values(4));
            byte[] sent = RoundTrip(new SDTCmdGetRevHeatCapacityCalibrationCommand(), answer, (SDTCmdGetRevHeatCapacityCalibrationResponse r) => new SDTCmdSetRevHeatCapacityCalibrationCommand(r), out var response);
            Assert.Equal(5f, response.RevHeatCapacityTable[1].Cp);
            Assert.Equal(answer, sent);
        }

        [Fact]
        public void RoomTemperatureCalibrationRoundTrip()
        {
            // Two values: the correct room temperature, then the measured one.
            byte[] answer = Calibration(_guid, null, new[] { 24.5f, 26f });
            byte[] sent = RoundTrip(new SDTCmdGetRoomTempCommand(), answer, (SDTCmdGetRoomTempResponse r) => new SDTCmdSetRoomTempCommand(r), out var response);
            Assert.Equal((_guid, 24.5f, 26f), (response.GUID, response.CorrectTemperature, response.MeasuredTemperature));
            // After its GUID the set writes only the correct temperature and the applied time; the
            // measured value is dropped.
            Assert.Equal(Bytes(w => { w.Write(24.5f); w.Write(Time.ToBinary()); }), sent.Skip(16));
        }

        [Fact]
        public void TemperatureCalibrationRoundTrip()
        {
            byte[] answer = Calibration(_guid, 2, Values(4));
            byte[] sent = RoundTrip(new SDTCmdGetTemperatureCalibrationCommand(), answer, (SDTCmdGetTemperatureCalibrationResponse r) => new SDTCmdSetTemperatureCalibrationCommand(r), out var response);
            Assert.Equal(5f, response.TemperatureTableList[1].Measured);
            Assert.Equal(answer, sent);
        }

        // Each calibration's get-response and the set-command made from it, in the same order
        private static readonly Func<IMercuryCalibration>[] Responses =
        {
            () => new SDTCmdGetWeightCalibrationResponse(),
            () => new SDTCmdGetHeatFlowCalibrationResponse(),
            () => new SDTCmdGetDeltaTBaselineCalibrationResponse(),
            () => new SDTCmdGetDualWeightCalibrationResponse(),
            () => new SDTCmdGetEcalResponse(),
            () => new SDTCmdGetKCellCalibrationResponse(),
            () => new SDTCmdGetDualDeltaTCalibrationResponse(),
            () => new SDTCmdGetRevHeatCapacityCalibrationResponse(),
            () => new SDTCmdGetRoomTempResponse(),
            () => new SDTCmdGetTemperatureCalibrationResponse(),
        };

        /// <summary>
        /// Sets[i] must build the set-command for the calibration Responses[i] makes, so a new
        /// calibration goes into both arrays at the same index.
        /// </summary>
        private static readonly Func<IMercuryCalibration, MercuryCommand>[] Sets =
        {
            r => new SDTCmdSetWeightCalibrationCommand(r),
            r => new SDTCmdSetHeatFlowCalibrationCommand(r),
            r => new SDTCmdSetDeltaTBaselineCalibrationCommand(r),
            r => new SDTCmdSetDualWeightCalibrationCommand(r),
            r => new SDTCmdSetEcalCommand(r),
            r => new SDTCmdSetKCellCalibrationCommand(r),
            r => new SDTCmdSetDualDeltaTCalibrationCommand(r),
            r => new SDTCmdSetRevHeatCapacityCalibrationCommand(r),
            r => new SDTCmdSetRoomTempCommand(r),
            r => new SDTCmdSetTemperatureCalibrationCommand(r),
        };

        /// <summary>
        /// Indices 0 to 9, one per calibration pair; taking the count from Responses.Length keeps
        /// it in step with the arrays.
        /// </summary>
        public static TheoryData<int> Calibrations => new TheoryData<int>(Enumerable.Range(0, Responses.Length));

        [Theory, MemberData(nameof(Calibrations))]
        public void ASetCommandGivenAnotherCalibrationThrows(int calibration)
        {
            // Pairs each set with the next response, wrapping so index 9 (temperature) gets index
            // 0 (weight); neighbours in the arrays are never the same calibration, so each
            // constructor sees a wrong type.
            IMercuryCalibration other = Responses[(calibration + 1) % Responses.Length]();
            // A set constructor rejects another calibration's response with ArgumentException at
            // construction, before anything is written.
            Assert.Throws<ArgumentException>(() => Sets[calibration](other));
        }

        [Theory, MemberData(nameof(Calibrations))]
        public void BelowVersion2TheTimeAppliedIsNeitherReadNorWritten(int calibration)
        {
            IMercuryCalibration response = Responses[calibration]();
            response.GUID = Guid.NewGuid();
            // A non-default time, so a version 1 read that took in a time would show below.
            response.TimeApplied = Time;
            byte[] v1 = Write((MercuryResponse)response, 1);
            // The default version adds 8 bytes, the applied time as a DateTime binary long;
            // version 1 leaves it out.
            Assert.Equal(v1.Length + 8, Write((MercuryResponse)response).Length);

            IMercuryCalibration back = Responses[calibration]();
            BinaryReader reader = Reader(v1);
            ((MercuryResponse)back).ReadFromBinary(reader, 1);
            // Reading at version 1 must stop at the end of the version 1 bytes and not look for a
            // time.
            Assert.Equal(v1.Length, reader.BaseStream.Position);
            Assert.Equal(default(DateTime), back.TimeApplied);

            MercuryCommand set = Sets[calibration](response);
            // The set-command follows the same rule: 8 bytes fewer at version 1.
            Assert.Equal(Write(set, 1).Length + 8, Write(set).Length);
        }

        // Each table's response, its table and the values a row holds
        public static TheoryData<Func<IMercuryCalibration>, Func<object, ICollection>, int> TablesWithGuidCheck => new TheoryData<Func<IMercuryCalibration>, Func<object, ICollection>, int>
        {
            { () => new SDTCmdGetDeltaTBaselineCalibrationResponse(), r => ((SDTCmdGetDeltaTBaselineCalibrationResponse)r).CalPoints, 2 },
            { () => new SDTCmdGetDualWeightCalibrationResponse(), r => ((SDTCmdGetDualWeightCalibrationResponse)r).DualWeightList, 3 },
            { () => new SDTCmdGetKCellCalibrationResponse(), r => ((SDTCmdGetKCellCalibrationResponse)r).TemperatureTableList, 2 },
            { () => new SDTCmdGetDualDeltaTCalibrationResponse(), r => ((SDTCmdGetDualDeltaTCalibrationResponse)r).DualDeltaTList, 3 },
            { () => new SDTCmdGetRevHeatCapacityCalibrationResponse(), r => ((SDTCmdGetRevHeatCapacityCalibrationResponse)r).RevHeatCapacityTable, 2 },
            { () => new SDTCmdGetTemperatureCalibrationResponse(), r => ((SDTCmdGetTemperatureCalibrationResponse)r).TemperatureTableList, 2 },
        };

        /// <summary>
        /// For each response with a table, an empty answer and an answer with an empty GUID must
        /// both leave no calibration, even when the response held one before, and must write as a
        /// fresh response does.
        /// </summary>
        [Theory, MemberData(nameof(TablesWithGuidCheck))]
        public void AnUnprogrammedOrEmptyGuidAnswerReadsAsNoCalibration(Func<IMercuryCalibration> make, Func<object, ICollection> table, int valuesPerRow)
        {
            byte[] emptyGuidThenTable = Calibration(Guid.Empty, 2, Values(6));
            foreach (byte[] answer in new[] { new byte[0], emptyGuidThenTable })
            {
                // a response read before holds an earlier calibration
                IMercuryCalibration response = make();
                ((MercuryResponse)response).ReadFromBinary(Reader(Calibration(Guid.NewGuid(), 2, Values(2 * valuesPerRow))), InstrumentVersion);
                BinaryReader reader = Reader(answer);
                ((MercuryResponse)response).ReadFromBinary(reader, InstrumentVersion);
                Assert.Equal(Guid.Empty, response.GUID);
                Assert.Empty(table(response));
                // The reader stops after the GUID: at 0 bytes for the empty answer and at 16 for
                // the other, so the table after an empty GUID is never read.
                Assert.Equal(Math.Min(16, answer.Length), reader.BaseStream.Position);
                // Byte-for-byte equality with a fresh response shows no row or value of the
                // earlier read survives.
                Assert.Equal(Write((MercuryResponse)make()), Write((MercuryResponse)response));
            }
        }
    }
}
