/*
 * Names the calibration kinds an IMercuryCalibration reports through CalibrationType; members take
 * implicit values from 0 in declared order.
 */
namespace CalroVex.InstrumentSupport
{
    public enum CalibrationTypes
    {
        MERCURY_CALIBRATION_WEIGHT,
        MERCURY_CALIBRATION_HEAT_FLOW,
        MERCURY_CALIBRATION_DELTA_T_BL,
        DualWeightCalibration,
        TempCalibration,
        EnthalpyCalibration,
        SDT_DUAL_DELTA_T_CALIBRATION,
        SDT_REV_HEAT_CAPACITY_CALIBRATION,
        SDT_ROOM_TEMP_CALIBRATION,
        SDT_TEMPERATURE,
    }
}
