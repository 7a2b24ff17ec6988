/*
 * Holds fixed lists that pair test modes with display names, and chooses which list a user level
 * gets. GetModeList returns either the normal list or the service list, which adds Mfg, depending
 * on the user level. GetModeName searches a separate full list. Each list is a public static that
 * is returned by reference, so a caller that edits a returned list changes it for every later
 * caller.
 */
using System;
using System.Collections.Generic;

using CalroVex.InstrumentSupport;

using CalroVex.ThermalResources.Properties;

namespace CalroVex.InstrumentMercuryTypesSdt
{
    public static class SdtTestModes
    {
        public static List<KeyValuePair<MercuryTestMode, string>> NormalTestModeList = new List<KeyValuePair<MercuryTestMode, string>>
        {
            new KeyValuePair<MercuryTestMode, string>(MercuryTestMode.Standard, Resources.Standard),
            new KeyValuePair<MercuryTestMode, string>(MercuryTestMode.Calibration, Resources.Calibration),
            new KeyValuePair<MercuryTestMode, string>(MercuryTestMode.Modulated, Resources.Modulated),
            new KeyValuePair<MercuryTestMode, string>(MercuryTestMode.HiRes, Resources.HiRes)
        };

        /// <summary>
        /// Same entries as NormalTestModeList plus Mfg, whose label is a literal string rather than
        /// a resource string.
        /// </summary>
        public static List<KeyValuePair<MercuryTestMode, string>> ServiceTestModeList = new List<KeyValuePair<MercuryTestMode, string>>
        {
            new KeyValuePair<MercuryTestMode, string>(MercuryTestMode.Standard, Resources.Standard),
            new KeyValuePair<MercuryTestMode, string>(MercuryTestMode.Calibration, Resources.Calibration),
            new KeyValuePair<MercuryTestMode, string>(MercuryTestMode.Modulated, Resources.Modulated),
            new KeyValuePair<MercuryTestMode, string>(MercuryTestMode.HiRes, Resources.HiRes),
            new KeyValuePair<MercuryTestMode, string>(MercuryTestMode.Mfg, "Mfg")
        };

        /// <summary>
        /// Holds the same entries as ServiceTestModeList but is a separate instance, so editing one
        /// does not change the other; GetModeName searches this one.
        /// </summary>
        public static List<KeyValuePair<MercuryTestMode, string>> AllTestModeList = new List<KeyValuePair<MercuryTestMode, string>>
        {
            new KeyValuePair<MercuryTestMode, string>(MercuryTestMode.Standard, Resources.Standard),
            new KeyValuePair<MercuryTestMode, string>(MercuryTestMode.Calibration, Resources.Calibration),
            new KeyValuePair<MercuryTestMode, string>(MercuryTestMode.Modulated, Resources.Modulated),
            new KeyValuePair<MercuryTestMode, string>(MercuryTestMode.HiRes, Resources.HiRes),
            new KeyValuePair<MercuryTestMode, string>(MercuryTestMode.Mfg, "Mfg")
        };

        public static List<KeyValuePair<MercuryTestMode, string>> GetModeList(ApplicationUserLevel userLevel)
        {
            // The three administrator and engineer levels get the list with Mfg; Local, Novice and
            // Expert get the list without it.
            switch (userLevel)
            {
                case ApplicationUserLevel.NetworkAdministrator:
                case ApplicationUserLevel.LocalAdministrator:
                case ApplicationUserLevel.TALevel3Engineer:
                    return ServiceTestModeList;
                case ApplicationUserLevel.Local:
                case ApplicationUserLevel.Novice:
                case ApplicationUserLevel.Expert:
                    return NormalTestModeList;
            }
            // Reached by any user level value not named above, for example a number cast to the
            // enum.
            throw new Exception("Enum not handled");
        }

        public static string GetModeName(MercuryTestMode mode)
        {
            // A linear scan that returns the first match, or null for a mode missing from the
            // list; for example, DualSample and NoModes are in none of these lists, so both give
            // null.
            foreach (KeyValuePair<MercuryTestMode, string> item in AllTestModeList)
            {
                if (item.Key == mode)
                {
                    return item.Value;
                }
            }
            return null;
        }
    }
}
