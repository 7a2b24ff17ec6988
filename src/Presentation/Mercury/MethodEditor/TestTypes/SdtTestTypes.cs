/*
 * Maps each test mode to the procedure types, with display names, that can be offered for it, and
 * looks up a procedure type's display name. GetFilteredList returns one per-mode list. For NoModes
 * it instead builds a fresh copy of a combined list, and appends the Mfg list when the user level
 * compares at or below TALevel3Engineer. GetAllTypes and GetName both use one full list that joins
 * the standard, calibration, modulated and HiRes entries. Every other branch returns the shared
 * static list itself, so a caller's edits persist for later callers.
 */
using System;
using System.Collections.Generic;

using CalroVex.InstrumentSupport;

using CalroVex.ThermalResources.Properties;

namespace CalroVex.InstrumentMercuryTypesSdt
{
    public static class SdtTestTypes
    {
        /// <summary>
        /// Matches the first eight entries of AllTestTypesList, in the same order.
        /// </summary>
        public static List<KeyValuePair<MercuryProcedureType, string>> TestTypeStandardList = new List<KeyValuePair<MercuryProcedureType, string>>
        {
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.Custom, Resources.Custom),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.DynamicRamp, Resources.Ramp),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.Isothermal, Resources.Isothermal),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.HeatCoolHeat, Resources.HeatCoolHeat),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.StepWiseIsothermal, Resources.StepwiseIsothermal),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.Cyclic, Resources.Cyclic),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.CellConstantVerification, Resources.CellConstantVerification),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.VerifyTemperature, Resources.VerifyTemperature)
        };

        /// <summary>
        /// HeatCapacityCalibration takes its label from the HeatCapCalRev_CalName resource rather
        /// than a resource named after the type.
        /// </summary>
        public static List<KeyValuePair<MercuryProcedureType, string>> TestTypeCalibrationList = new List<KeyValuePair<MercuryProcedureType, string>>
        {
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.DTASignalSetup, Resources.DTASignalSetup),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.WeightCalibration, Resources.WeightCalibration),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.DSCHeatFlow, Resources.DSCHeatFlow),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.TemperatureCalibrationTransform, Resources.TemperatureCalibrationTransform),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.CellConstantCalibration, Resources.CellConstantCalibration),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.HeatCapacityCalibration, Resources.HeatCapCalRev_CalName)
        };
        /// <summary>
        /// ModulatedSimplified is labelled with Resources.Custom, so it shows the same text as
        /// Custom in the standard list; GetName gives the same label for it.
        /// </summary>
        public static List<KeyValuePair<MercuryProcedureType, string>> TestTypeModulatedList = new List<KeyValuePair<MercuryProcedureType, string>>
        {
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.ModulatedSimplified, Resources.Custom),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.ModulatedDSCConventional, Resources.ModulatedDSC),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.ModulatedDSCQuasiIso, Resources.ModulatedDSCQuasiIso),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.ModulatedHiResTGA, Resources.ModulatedHiResTGA),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.ModulatedTGConventionalTGAIso, Resources.ModulatedTGConventional)
        };
        /// <summary>
        /// HiResConstantReaction is labelled ConstantReactionRate here but HiResConstantReaction in
        /// AllTestTypesList and TestTypeNoModes, so the text shown in HiRes mode can differ from
        /// what GetName returns.
        /// </summary>
        public static List<KeyValuePair<MercuryProcedureType, string>> TestTypeHiResList = new List<KeyValuePair<MercuryProcedureType, string>>
        {
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.HiResConstantReaction, Resources.ConstantReactionRate),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.HiResVariableDecomposition, Resources.Dynamic),
        };
        /// <summary>
        /// Empty, so Mfg mode offers no procedures, and appending this list in the NoModes branch
        /// adds no entries.
        /// </summary>
        public static List<KeyValuePair<MercuryProcedureType, string>> TestTypeMfgList = new List<KeyValuePair<MercuryProcedureType, string>>
        {
        };

        /// <summary>
        /// A private list built from the standard, calibration, modulated and HiRes entries in that
        /// order; it leaves out the dual-sample list and the empty Mfg list. Custom and
        /// ModulatedSimplified share one label, but lookups go by key, so GetName still finds the
        /// right entry.
        /// </summary>
        static List<KeyValuePair<MercuryProcedureType, string>> AllTestTypesList = new List<KeyValuePair<MercuryProcedureType, string>>
        {
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.Custom, Resources.Custom),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.DynamicRamp, Resources.Ramp),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.Isothermal, Resources.Isothermal),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.HeatCoolHeat, Resources.HeatCoolHeat),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.StepWiseIsothermal, Resources.StepwiseIsothermal),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.Cyclic, Resources.Cyclic),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.CellConstantVerification, Resources.CellConstantVerification),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.VerifyTemperature, Resources.VerifyTemperature),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.DTASignalSetup, Resources.DTASignalSetup),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.WeightCalibration, Resources.WeightCalibration),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.DSCHeatFlow, Resources.DSCHeatFlow),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.TemperatureCalibrationTransform, Resources.TemperatureCalibrationTransform),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.CellConstantCalibration, Resources.CellConstantCalibration),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.HeatCapacityCalibration, Resources.HeatCapCalRev_CalName),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.ModulatedSimplified, Resources.Custom),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.ModulatedDSCConventional, Resources.ModulatedDSC),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.ModulatedDSCQuasiIso, Resources.ModulatedDSCQuasiIso),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.ModulatedHiResTGA, Resources.ModulatedHiResTGA),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.ModulatedTGConventionalTGAIso, Resources.ModulatedTGConventional),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.HiResConstantReaction, Resources.HiResConstantReaction),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.HiResVariableDecomposition, Resources.Dynamic)

        };


        /// <summary>
        /// A private list reached only through GetFilteredList with DualSample; it is a five-entry
        /// subset of the standard list, with HeatCoolHeat placed before Isothermal.
        /// </summary>
        static List<KeyValuePair<MercuryProcedureType, string>> TestTypeDualSampleList = new List<KeyValuePair<MercuryProcedureType, string>>
        {
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.Custom, Resources.Custom),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.DynamicRamp, Resources.Ramp),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.HeatCoolHeat, Resources.HeatCoolHeat),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.Isothermal, Resources.Isothermal),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.Cyclic, Resources.Cyclic)
        };

        /// <summary>
        /// Holds the standard entries plus the modulated and HiRes entries, but leaves out
        /// ModulatedSimplified and every calibration procedure; the NoModes branch copies it before
        /// returning.
        /// </summary>
        public static List<KeyValuePair<MercuryProcedureType, string>> TestTypeNoModes = new List<KeyValuePair<MercuryProcedureType, string>>
        {
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.Custom, Resources.Custom),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.DynamicRamp, Resources.Ramp),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.Isothermal, Resources.Isothermal),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.HeatCoolHeat, Resources.HeatCoolHeat),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.StepWiseIsothermal, Resources.StepwiseIsothermal),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.Cyclic, Resources.Cyclic),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.CellConstantVerification, Resources.CellConstantVerification),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.VerifyTemperature, Resources.VerifyTemperature),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.ModulatedDSCConventional, Resources.ModulatedDSC),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.ModulatedDSCQuasiIso, Resources.ModulatedDSCQuasiIso),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.ModulatedHiResTGA, Resources.ModulatedHiResTGA),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.ModulatedTGConventionalTGAIso, Resources.ModulatedTGConventional),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.HiResConstantReaction, Resources.HiResConstantReaction),
            new KeyValuePair<MercuryProcedureType, string>(MercuryProcedureType.HiResVariableDecomposition, Resources.Dynamic),
        };

        /// <summary>
        /// userLevel is read only in the NoModes branch; every other mode ignores it.
        /// </summary>
        public static List<KeyValuePair<MercuryProcedureType, string>> GetFilteredList(MercuryTestMode mode, ApplicationUserLevel userLevel)
        {
            switch (mode)
            {
                case MercuryTestMode.Standard:
                    return TestTypeStandardList;
                case MercuryTestMode.Calibration:
                    return TestTypeCalibrationList;
                case MercuryTestMode.Modulated:
                    return TestTypeModulatedList;
                case MercuryTestMode.Mfg:
                    return TestTypeMfgList;
                case MercuryTestMode.HiRes:
                    return TestTypeHiResList;
                case MercuryTestMode.DualSample:
                    return TestTypeDualSampleList;
                case MercuryTestMode.NoModes:
                    // Compares the enum by its underlying number, so which levels qualify depends
                    // on how the enum's values are ordered, not on the named cases used in
                    // SdtTestModes.GetModeList.
                    if (userLevel <= ApplicationUserLevel.TALevel3Engineer)
                    {
                        // The copy is needed because AddRange on the shared static list would add
                        // the Mfg entries to it again on every call.
                        List<KeyValuePair<MercuryProcedureType, string>> list = new List<KeyValuePair<MercuryProcedureType, string>>(TestTypeNoModes);
                        list.AddRange(TestTypeMfgList);
                        return list;
                    }
                    else
                    {
                        // This branch also copies, so NoModes callers always get a list of their
                        // own, unlike callers for every other mode.
                        return new List<KeyValuePair<MercuryProcedureType, string>>(TestTypeNoModes);
                    }
            }
            // Every case above returns, so only mode values outside the switch reach this throw.
            throw new Exception("Enum not handled");
        }

        /// <summary>
        /// Returns the shared private list itself, not a copy, so a caller can change what GetName
        /// later finds.
        /// </summary>
        public static List<KeyValuePair<MercuryProcedureType, string>> GetAllTypes()
        {
            return AllTestTypesList;
        }

        public static string GetName(MercuryProcedureType procedure)
        {
            // Returns the first match, or an empty string when the type is missing from the full
            // list; SdtTestModes.GetModeName returns null in that case instead.
            foreach (KeyValuePair<MercuryProcedureType, string> item in AllTestTypesList)
            {
                if (item.Key == procedure)
                {
                    return item.Value;
                }
            }

            return "";
        }
    }
}
