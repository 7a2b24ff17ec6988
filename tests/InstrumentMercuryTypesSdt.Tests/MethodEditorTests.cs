/*
 * Checks the mode and test-type lists the method editor offers for each user level, their display
 * names, and the pan type names. Service levels, those at or below TALevel3Engineer, also get the
 * Mfg mode and the Mfg test types; every level gets Hi-Res.
 */
using System.Linq;
using CalroVex.InstrumentSupport;
using CalroVex.InstrumentSupport.TrayAndPans;
using Xunit;

namespace CalroVex.InstrumentMercuryTypesSdt.Tests
{
    public class MethodEditorTests
    {
        [Fact]
        public void TestModesTestTypesAndPanTypeNames()
        {
            // The lists are compared in order, and an Expert gets no Mfg mode.
            Assert.Equal(new[] { "Standard", "Calibration", "Modulated", "Hi-Res" }, SdtTestModes.GetModeList(ApplicationUserLevel.Expert).Select(m => m.Value));
            Assert.Equal(new[] { "Standard", "Calibration", "Modulated", "Hi-Res", "Mfg" }, SdtTestModes.GetModeList(ApplicationUserLevel.LocalAdministrator).Select(m => m.Value));
            Assert.Equal("Hi-Res", SdtTestModes.GetModeName(MercuryTestMode.HiRes));

            var standard = SdtTestTypes.GetFilteredList(MercuryTestMode.Standard, ApplicationUserLevel.Expert);
            // Eight standard types for an Expert; the second is the dynamic ramp, shown as Ramp.
            Assert.Equal(8, standard.Count);
            Assert.Equal((MercuryProcedureType.DynamicRamp, "Ramp"), (standard[1].Key, standard[1].Value));
            // Every type key appears once in the full list.
            Assert.Equal(SdtTestTypes.GetAllTypes().Count, SdtTestTypes.GetAllTypes().Select(t => t.Key).Distinct().Count());
            Assert.Equal("Reversing Heat Capacity Calibration", SdtTestTypes.GetName(MercuryProcedureType.HeatCapacityCalibration));
            // Each Modulated entry's shown name is the one GetName gives for its key.
            Assert.All(SdtTestTypes.GetFilteredList(MercuryTestMode.Modulated, ApplicationUserLevel.Expert), t => Assert.Equal(t.Value, SdtTestTypes.GetName(t.Key)));

            // SdtPanTypeList is static, so the added Alternative entry stays for later tests in
            // the same run; GetName returns the matching entry's user description.
            SdtPanTypes.SdtPanTypeList.Add(new MercuryPanType { PanType = MercuryPanTypesEnum.Alternative, UserDescription = "Alumina 90 uL" });
            Assert.Equal("Alumina 90 uL", SdtPanTypes.GetName(MercuryPanTypesEnum.Alternative));
            Assert.Null(SdtPanTypes.GetName(MercuryPanTypesEnum.Manual));
        }

        [Theory]
        [InlineData(ApplicationUserLevel.NetworkAdministrator, true)]
        [InlineData(ApplicationUserLevel.LocalAdministrator, true)]
        [InlineData(ApplicationUserLevel.TALevel3Engineer, true)]
        [InlineData(ApplicationUserLevel.Local, false)]
        [InlineData(ApplicationUserLevel.Novice, false)]
        [InlineData(ApplicationUserLevel.Expert, false)]
        public void ServiceLevelsGetTheServiceModesAndEveryLevelTheNoModesTypes(ApplicationUserLevel level, bool service)
        {
            var modes = SdtTestModes.GetModeList(level);
            Assert.Equal(service, modes.Any(m => m.Key == MercuryTestMode.Mfg));
            Assert.Contains(modes, m => m.Key == MercuryTestMode.HiRes);

            var noModes = SdtTestTypes.GetFilteredList(MercuryTestMode.NoModes, level);
            // Service levels get the no-modes types followed by the Mfg types, in that order.
            Assert.Equal(SdtTestTypes.TestTypeNoModes.Concat(service ? SdtTestTypes.TestTypeMfgList : Enumerable.Empty<System.Collections.Generic.KeyValuePair<MercuryProcedureType, string>>()), noModes);
            // Each call returns a new list, so a caller changing it leaves TestTypeNoModes alone.
            Assert.NotSame(SdtTestTypes.TestTypeNoModes, noModes);
        }

        [Fact]
        public void AnUnknownTypeNameIsEmptyAndAnUnknownModeNameNull()
        {
            // The two lookups differ on a miss: an unknown test type gives an empty string, an
            // unknown mode gives null.
            Assert.Equal("", SdtTestTypes.GetName((MercuryProcedureType)99));
            Assert.Null(SdtTestModes.GetModeName(MercuryTestMode.DualSample));
        }
    }
}
