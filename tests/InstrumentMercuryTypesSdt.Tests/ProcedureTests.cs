/*
 * Builds a full procedure with setup parameters, signals and one isothermal segment. The tests
 * check that set and modify procedures read back through the get-procedure layout and that clones
 * are deep. They also check how the setup section handles versions, parameter names and value
 * conversions. Procedure is the shared builder, and each test starts from a new one, so no test
 * shares state.
 */
using System;
using CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX;
using CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.FEP.Segments;
using CalroVex.InstrumentSupport.TrayAndPans;
using CalroVex.MercuryDeviceSupport;
using Xunit;
using static CalroVex.InstrumentMercuryTypesSdt.Tests.Wire;

namespace CalroVex.InstrumentMercuryTypesSdt.Tests
{
    public class ProcedureTests
    {
        private static SDTCmdSetProcedureAction Procedure(bool modify)
        {
            // Both kinds are built with a null instrument; the modify command is still a
            // SDTCmdSetProcedureAction, so the rest of the setup is shared.
            SDTCmdSetProcedureAction procedure = modify ? new SDTCmdModifyProcedureCommand(null) : new SDTCmdSetProcedureAction(null);
            // Setup parameters go in by name through the float indexer, and the pan type goes in
            // as its enum's number.
            procedure.SetupSection["SamplePanNumberToLoad"] = 3;
            procedure.SetupSection["ReferencePanNumberToLoad"] = 4;
            procedure.SetupSection["MercuryPanType"] = (int)MercuryPanTypesEnum.Alternative;
            procedure.SetupSection["SkipWeightStabilization"] = 1;
            procedure.SetupSection["CoolUntilTemperature"] = 40;
            procedure.SetupSection["SampleMode"] = 1;
            ((SDTSetupSectionData)procedure.SetupSection).EndOfRunDelay = 2.5f;
            procedure.SignalSection.Signals.AddRange(new uint[] { 1, 7 });
            var isothermal = new SDTCmdFEPIsothermalSegment();
            isothermal["IsothermTime"] = 15;
            procedure.Add(isothermal);
            return procedure;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ASetOrModifyProcedureReadsBackThroughGetProcedure(bool modify)
        {
            SDTCmdSetProcedureAction procedure = Procedure(modify);
            // Set is 0x03010000 and modify is 0x03010001, both in the set range.
            Assert.Equal(modify ? 0x03010001u : 0x03010000u, procedure.Id);
            Assert.True(procedure.IsValid);

            // The get-procedure reads the bytes a set or modify writes, so all three share one
            // layout.
            var got = Read<SDTCmdGetProcedureAction>(Write(procedure));
            Assert.Equal(procedure.ProcedureGuid, got.ProcedureGuid);
            // Every name in Parms must round-trip, so a parameter that is listed but not read or
            // written fails here.
            foreach (string parm in procedure.SetupSection.Parms)
            {
                Assert.Equal(procedure.SetupSection[parm], got.SetupSection[parm]);
            }
            Assert.Equal(2.5f, ((SDTSetupSectionData)got.SetupSection).EndOfRunDelay);
            Assert.Equal(new uint[] { 1, 7 }, got.SignalSection.Signals);
            // The segment's tag picks the isothermal type on reading, and that segment must be the
            // only one.
            var segment = Assert.IsType<SDTCmdFEPIsothermalSegment>(Assert.Single(got));
            Assert.Equal(15f, segment["IsothermTime"]);
            Assert.True(got.IsValid);
        }

        [Fact]
        public void AProcedureWithNoSegmentIsNotValid()
        {
            // With no segment, both kinds are invalid; the single segment above was enough to make
            // them valid.
            Assert.False(new SDTCmdSetProcedureAction(null).IsValid);
            Assert.False(new SDTCmdGetProcedureAction(null).IsValid);
        }

        [Fact]
        public void ACloneCopiesTheSectionsAndSegmentsDeeply()
        {
            SDTCmdSetProcedureAction procedure = Procedure(true);
            // Clone keeps the modify type rather than the base set-procedure type.
            var clone = Assert.IsType<SDTCmdModifyProcedureCommand>(procedure.Clone());
            Assert.Equal(Write(procedure), Write(clone));

            clone.SetupSection["SampleMode"] = 0;
            clone.SignalSection.Signals.Clear();
            // Changes to the clone's setup, signals and segments must not reach the original, as
            // the three checks below show.
            foreach (InstrumentItemSegment segment in clone)
            {
                segment["IsothermTime"] = 1;
            }
            Assert.Equal(1f, procedure.SetupSection["SampleMode"]);
            Assert.Equal(2, procedure.SignalSection.Signals.Count);
            Assert.Equal(15f, Assert.Single(procedure)["IsothermTime"]);
        }

        [Fact]
        public void TheSetupSectionWritesTheEndOfRunDelayFromVersion1()
        {
            var setup = new SDTSetupSectionData { EndOfRunDelay = 2.5f };
            byte[] v0 = Bytes(w => setup.WriteToBinary(w, 0));
            byte[] v1 = Bytes(w => setup.WriteToBinary(w, 1));
            // The leading uint counts the bytes after it: 44 of 48 at version 0 and 48 of 52 at
            // version 1, where the 4 extra bytes are the float delay.
            Assert.Equal((44u, 48), (BitConverter.ToUInt32(v0, 0), v0.Length));
            Assert.Equal((48u, 52), (BitConverter.ToUInt32(v1, 0), v1.Length));

            var back = new SDTSetupSectionData();
            back.ReadFromBinary(Reader(v1), 1);
            Assert.Equal(2.5f, back.EndOfRunDelay);
            var old = new SDTSetupSectionData();
            // Version 0 bytes read at version 1 leave the delay at 0, so the delay is read only
            // when the section holds it.
            old.ReadFromBinary(Reader(v0), 1);
            Assert.Equal(0f, old.EndOfRunDelay);
        }

        [Fact]
        public void SetupParametersConvertTheBoolsAndThePanTypeBothWays()
        {
            var setup = new SDTSetupSectionData();
            // The bools and the pan type are stored typed; the indexer takes 1 for true, 0 for
            // false and the pan type's number (2 gives Manual), and returns them as floats.
            setup["SkipWeightStabilization"] = 1;
            setup["AirCoolEnable"] = 0;
            setup["MercuryPanType"] = 2;
            Assert.Equal((true, false, MercuryPanTypesEnum.Manual), (setup.SkipWeightStabilization, setup.AirCoolEnable, setup.MercuryPanType));
            Assert.Equal((1f, 0f, 2f), (setup["SkipWeightStabilization"], setup["AirCoolEnable"], setup["MercuryPanType"]));
        }

        [Fact]
        public void AnUnknownParameterNameThrows()
        {
            var setup = new SDTSetupSectionData();
            var segment = new SDTCmdFEPIsothermalSegment();
            // EndOfRunDelay is a property but not an indexer name, so both get and set throw; a
            // segment likewise throws for a name it does not hold, such as RampRate on an
            // isothermal one.
            Assert.Throws<ArgumentException>(() => setup["EndOfRunDelay"]);
            Assert.Throws<ArgumentException>(() => setup["EndOfRunDelay"] = 1);
            Assert.Throws<ArgumentException>(() => segment["RampRate"]);
            Assert.Throws<ArgumentException>(() => segment["RampRate"] = 1);
        }
    }
}
