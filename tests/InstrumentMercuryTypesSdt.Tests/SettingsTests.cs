/*
 * Checks the SDT settings commands that are not calibration tables. For each one it checks the
 * get-command, the response read from a hand-built answer and, where there is one, the
 * set-command's bytes. Most responses are cloned before their values are checked, so those checks
 * also cover Clone. Sent checks that each set-command's clone writes the same bytes.
 */
using System;
using CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX;
using CalroVex.InstrumentSupport;
using CalroVex.MercuryDeviceSupport;
using CalroVex.MercuryInstrumentService;
using Xunit;
using static CalroVex.InstrumentMercuryTypesSdt.Tests.Wire;

namespace CalroVex.InstrumentMercuryTypesSdt.Tests
{
    public class SettingsTests
    {
        /// <summary>A set-command's bytes, checked to be its clone's too.</summary>
        private static byte[] Sent(MercuryCommand set)
        {
            byte[] sent = Write(set);
            Assert.Equal(sent, Write((MercuryCommand)set.Clone()));
            return sent;
        }

        [Fact]
        public void FurnaceRoomTemperatureRead()
        {
            AssertGet(new SDTCmdGetFurnaceRoomTempCommand());
            Guid guid = Guid.NewGuid();
            // A GUID, the correct and then the measured temperature, and the applied time, the
            // same layout as the room temperature calibration; the furnace reading has no
            // set-command here.
            byte[] answer = Calibration(guid, null, new[] { 25f, 23.5f });
            SDTCmdGetFurnaceRoomTempResponse response = Read<SDTCmdGetFurnaceRoomTempResponse>(answer);
            Assert.Equal((guid, 25f, 23.5f, Time), (response.GUID, response.CorrectTemperature, response.MeasuredTemperature, response.TimeApplied));
            // The clone must write the answer back unchanged, the time included.
            Assert.Equal(answer, Write((MercuryResponse)response.Clone()));
        }

        [Fact]
        public void HiResEnabledQuery()
        {
            AssertGet(new SDTCmdIsHiResEnabledCommand());
            // A uint 1 reads as enabled, checked through a clone; 0 reads as not enabled.
            SDTCmdIsHiResEnabledCommandResponse response = Read<SDTCmdIsHiResEnabledCommandResponse>(Bytes(w => w.Write(1u)));
            Assert.True(((SDTCmdIsHiResEnabledCommandResponse)response.Clone()).IsEnabled);
            Assert.False(Read<SDTCmdIsHiResEnabledCommandResponse>(Bytes(w => w.Write(0u))).IsEnabled);
        }

        [Fact]
        public void ExothermDirectionReadAndSet()
        {
            var get = new SDTCmdGetExothermDownCommand();
            AssertGet(get);
            var response = (SDTCmdGetExothermDownResponse)Read<SDTCmdGetExothermDownResponse>(Bytes(w => w.Write(1u))).Clone();
            // An answer of 1 reads as Down.
            Assert.Equal(MercuryExothermDirectionEnum.Down, response.ExothermDirection);

            var set = new SDTCmdSetExothermDownCommand { ExothermDirection = MercuryExothermDirectionEnum.Up };
            Assert.Equal(get.Id + 0x00010000u, set.Id);
            // The set has the get's code plus 0x00010000, and Up goes out as the int 0.
            Assert.Equal(Bytes(w => w.Write(0)), Sent(set));
        }

        [Fact]
        public void SoftTemperatureLimitsReadAndSet()
        {
            AssertGet(new SDTCmdGetSoftTempLimits());
            // Low, then high, as two floats; the set writes the same two floats in the same order,
            // so its bytes equal the answer.
            byte[] answer = Bytes(w => { w.Write(-50f); w.Write(1500f); });
            var response = (SDTCmdGetSoftTempLimitsResponse)Read<SDTCmdGetSoftTempLimitsResponse>(answer).Clone();
            Assert.Equal((-50f, 1500f), (response.Low, response.High));
            Assert.Equal(answer, Sent(new SDTCmdSetSoftTempLimits { Low = response.Low, High = response.High }));
        }

        [Fact]
        public void SampleModeReadAndSet()
        {
            var get = new SDTCmdGetSampleModeCommand();
            AssertGet(get);
            var response = (SDTCmdGetSampleModeResponse)Read<SDTCmdGetSampleModeResponse>(Bytes(w => w.Write(1u))).Clone();
            // An answer of 1 reads as Dual; the set writes Single as 0.
            Assert.Equal(SampleModeEnum.Dual, response.Mode);

            var set = new SDTCmdSetSampleModeCommand { Mode = SampleModeEnum.Single };
            Assert.Equal(get.Id + 0x00010000u, set.Id);
            Assert.Equal(Bytes(w => w.Write(0)), Sent(set));
        }

        [Fact]
        public void ThermocoupleTypeReadAndSet()
        {
            var get = new SDTCmdGetThermocoupleTypeCommand();
            AssertGet(get);
            var response = (SDTCmdGetThermocoupleTypeResponse)Read<SDTCmdGetThermocoupleTypeResponse>(Bytes(w => w.Write(2u))).Clone();
            // The type passes through as its number both ways: 2 is read and 3 is written.
            Assert.Equal((MercuryThermocoupleTypeEnum)2, response.ThermocoupleType);

            var set = new SDTCmdSetThermocoupleTypeCommand { ThermocoupleType = (MercuryThermocoupleTypeEnum)3 };
            Assert.Equal(get.Id + 0x00010000u, set.Id);
            Assert.Equal(Bytes(w => w.Write(3)), Sent(set));
        }

        [Fact]
        public void InitialSampleAndReferenceWeightsRead()
        {
            AssertGet(new SDTCmdGetInitialWeightCommand());
            AssertGet(new SDTCmdGetInitialRefWeightCommand());
            var sample = (SDTCmdGetInitialWeightResponse)Read<SDTCmdGetInitialWeightResponse>(Bytes(w => w.Write(12.5f))).Clone();
            var reference = (SDTCmdGetInitialRefWeightResponse)Read<SDTCmdGetInitialRefWeightResponse>(Bytes(w => w.Write(11.25f))).Clone();
            // Each weight response holds one float, the weight in mg, and the sample and reference
            // weights come from separate get-commands.
            Assert.Equal((12.5f, 11.25f), (sample.Weight_mg, reference.Weight_mg));
        }
    }
}
