/*
 * Checks the byte layouts of the SDT transducer and furnace commands, responses and statuses
 * against answers built by hand with Wire. Most commands are cloned and then written, so the
 * expected bytes test both Clone and the encoding. Answers are read with Read, mostly cloned, and
 * their fields are compared as tuples. WritePan and WriteTareItem each build one repeated record,
 * which the pre-weigh, tare and theory tests stack to make lists.
 */
using System.IO;
using System.Linq;
using CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.PCU;
using CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.Transducer;
using CalroVex.InstrumentMercuryTypesSdt.Statuses;
using CalroVex.InstrumentSupport;
using CalroVex.InstrumentSupport.TrayAndPans;
using CalroVex.MercuryDeviceSupport;
using Xunit;
using static CalroVex.InstrumentMercuryTypesSdt.Tests.Wire;

namespace CalroVex.InstrumentMercuryTypesSdt.Tests
{
    public class TransducerTests
    {
        // One pan's pre-weigh data and one tray location's tare status, as the instrument sends them
        private static void WritePan(BinaryWriter w, uint pan)
        {
            // Odd pan numbers come out selected, so pan 1 reads back with IsSelected true in
            // PreWeigh.
            w.Write(pan % 2);           // selected
            w.Write(1u);                // available
            // Written as a double, so pan n carries weight n + 0.5 mg, which the theory uses to
            // tell items apart.
            w.Write(pan + 0.5);         // weight, mg
            w.Write((uint)PreWeightState.PreWgtStateInProgress);
        }

        private static void WriteTareItem(BinaryWriter w, uint location)
        {
            w.Write(1u);                // selected for tare
            w.Write((uint)MercuryPanTypesEnum.Alternative);
            w.Write((uint)MercurySensorLocation.Reference);
            // The tray location is the value the theory checks; the tare below is a double derived
            // from it, so location 7 gives 7.25.
            w.Write(location);
            w.Write(2u);                // tare state
            w.Write(location + 0.25);   // tare
            w.Write(1u);                // used
        }

        [Fact]
        public void FurnaceLifeParametersRead()
        {
            // The request carries no payload; the answer is a uint furnace type followed by two
            // floats.
            AssertGet(new SDTTransducerGetFurnaceLifeParameters());
            byte[] answer = Bytes(w => { w.Write(2u); w.Write(1200.5f); w.Write(300.25f); });
            var response = Read<SDTTransducerGetFurnaceLifeParametersResponse>(answer);
            Assert.Equal(((FurnaceTypesEnum)2, 1200.5f, 300.25f), (response.FurnaceType, response.HoursFurnaceOperation, response.HoursAbove1000));
            // Writing the clone back must give the exact answer bytes, so a field lost in Clone or
            // written in another order fails here.
            Assert.Equal(answer, Write((MercuryResponse)response.Clone()));
        }

        [Fact]
        public void PreWeigh()
        {
            var select = new SDTTransducerSelectTrayLocationForPreweighCommand();
            select.PansToPreWeigh.AddRange(new uint[] { 3, 5 });
            // The list goes out as an int count followed by one uint per pan: 2, 3, 5.
            Assert.Equal(Bytes(w => { w.Write(2); w.Write(3u); w.Write(5u); }), Write((MercuryCommand)select.Clone()));

            AssertGet(new SDTTransducerGetSamplePreWeighData());
            AssertGet(new SDTTransducerGetRefPreWeighData());
            var sample = (SDTTransducerGetSamplePreWeighDataResponse)Read<SDTTransducerGetSamplePreWeighDataResponse>(Bytes(w => w.Write(10.5))).Clone();
            var reference = (SDTTransducerGetRefPreWeighDataResponse)Read<SDTTransducerGetRefPreWeighDataResponse>(Bytes(w => w.Write(9.75))).Clone();
            Assert.Equal((10.5, 9.75), (sample.WeightReading, reference.WeightReading));

            // The count and state are ints and the two pan ids are uints; the test expects a raw
            // state of 2 to read as PreWgtStateDone.
            var status = (SDTTransducerGetPreWeighStatusResponse)Read<SDTTransducerGetPreWeighStatusResponse>(Bytes(w => { w.Write(4); w.Write(2); w.Write(3u); w.Write(5u); })).Clone();
            Assert.Equal((4, PreWeightState.PreWgtStateDone, 3, 5), (status.PreWeighStatus.CyclesRemaining, status.PreWeighStatus.PreWeightState,
                status.PreWeighStatus.CurrentSamplePanPreWeighing, status.PreWeighStatus.CurrentReferencePanPreWeighing));

            var data = (SDTTransducerGetPreWeighDataResponse)Read<SDTTransducerGetPreWeighDataResponse>(Bytes(w => { WritePan(w, 0); WritePan(w, 1); })).Clone();
            IPreWeighPan pan = data.PreWeighData.PreWeighItems[1];
            // Item 1 is the second WritePan record: 1 % 2 makes it selected, and its weight is 1 +
            // 0.5 = 1.5.
            Assert.Equal((2, true, true, 1.5, PreWeightState.PreWgtStateInProgress), (data.PreWeighData.PreWeighItems.Count, pan.IsSelected, pan.Available, pan.MeasuredWeightMg, pan.Status));
        }

        [Fact]
        public void Tare()
        {
            var select = new SDTTransducerSelectTrayLocationForTareCommand();
            select.PansToTare.AddRange(new uint[] { 1, 2 });
            Assert.Equal(Bytes(w => { w.Write(2); w.Write(1u); w.Write(2u); }), Write((MercuryCommand)select.Clone()));

            var panType = new SDTTransducerSetPanTypeForTareCommand { TrayLocation = 4, PanType = MercuryPanTypesEnum.Manual };
            // Expected as two uints, tray location then pan type, with Manual on the wire as 2.
            Assert.Equal(Bytes(w => { w.Write(4u); w.Write(2u); }), Write((MercuryCommand)panType.Clone()));

            var sensor = new SDTTransducerSetTrayLocationTareTypeCommand { TrayLocation = 4, SensorLocation = MercurySensorLocation.Reference };
            Assert.Equal(Bytes(w => { w.Write(4u); w.Write(1u); }), Write((MercuryCommand)sensor.Clone()));

            var status = (SDTTransducerGetTareStatusResponse)Read<SDTTransducerGetTareStatusResponse>(Bytes(w => WriteTareItem(w, 7))).Clone();
            // Assert.Single also proves that the read stopped after the one record instead of
            // failing or adding more.
            MercuryTareStatusItem item = Assert.Single(status.TareStatus.TareItems);
            Assert.Equal((true, MercuryPanTypesEnum.Alternative, MercurySensorLocation.Reference, 7u, (MercuryTareState)2, 7.25, true),
                (item.SelectForTare, item.PanType, item.SensorLocation, item.TrayLocation, item.TareState, item.Tare, item.IsUsed));

            // Four uints in the order cycles remaining, sequence state, sample pan, reference pan.
            var change = (SDTTransducerTareStateChangeStatus)Read<SDTTransducerTareStateChangeStatus>(Bytes(w => { w.Write(3u); w.Write(1u); w.Write(7u); w.Write(8u); })).Clone();
            Assert.Equal((3u, (MercuryTareState)1, 7u, 8u), (change.TareCyclesRemaining, change.TareSequenceState, change.SamplePanId, change.ReferencePanId));
        }

        [Fact]
        public void FurnaceOpenCloseAndStop()
        {
            MercuryCommand[] commands = { new SDTCmdPCUOpenFurnaceCommand(), new SDTCmdPCUCloseFurnaceCommand(), new SDTCmdPCUStopFurnaceCommand() };
            foreach (MercuryCommand command in commands)
            {
                AssertGet(command);
            }
            // Each command passes AssertGet on its own, so only their distinct ids tell the three
            // apart.
            Assert.Equal(3, commands.Select(c => c.Id).Distinct().Count());
        }

        [Theory]
        [InlineData(2, false, 2)]       // the read stops at the end of the answer
        [InlineData(31, false, 30)]     // and takes 30 items at most
        [InlineData(2, true, 2)]        // an item cut short leaves the ones before it
        public void TareStatusAndPreWeighDataReadWhatTheAnswerHolds(int items, bool cutShort, int expected)
        {
            // Both lists get the same number of records; cutShort adds a lone uint, four bytes,
            // which is shorter than either record.
            byte[] pans = Bytes(w =>
            {
                for (uint i = 0; i < items; i++) WritePan(w, i);
                if (cutShort) w.Write(1u);
            });
            byte[] tareItems = Bytes(w =>
            {
                for (uint i = 0; i < items; i++) WriteTareItem(w, i);
                if (cutShort) w.Write(1u);
            });

            // Read calls the status's own ReadFromBinary directly, not through a response.
            var data = Read<SDTTransducerPreWeighDataStatus>(pans);
            // Weights 0.5, 1.5, ... show both which items were kept and their order; with 31 pans
            // only 0.5 through 29.5 remain.
            Assert.Equal(Enumerable.Range(0, expected).Select(i => i + 0.5), data.PreWeighItems.Select(p => p.MeasuredWeightMg));
            var tare = Read<SDTTransducerTareStatus>(tareItems);
            Assert.Equal(Enumerable.Range(0, expected).Select(i => (uint)i), tare.TareItems.Select(t => t.TrayLocation));
        }
    }
}
