/*
 * Lists procedure kinds with implicit values from 0 in declared order, so Custom is 0 and
 * HiResVariableDecomposition is 20; inserting or reordering members shifts every later value.
 */
namespace CalroVex.InstrumentSupport
{
    public enum MercuryProcedureType
    {
        Custom,
        DynamicRamp,
        Isothermal,
        HeatCoolHeat,
        StepWiseIsothermal,
        Cyclic,
        CellConstantVerification,
        VerifyTemperature,
        DTASignalSetup,
        WeightCalibration,
        DSCHeatFlow,
        TemperatureCalibrationTransform,
        CellConstantCalibration,
        HeatCapacityCalibration,
        ModulatedSimplified,
        ModulatedDSCConventional,
        ModulatedDSCQuasiIso,
        ModulatedHiResTGA,
        ModulatedTGConventionalTGAIso,
        HiResConstantReaction,
        HiResVariableDecomposition,
    }
}
