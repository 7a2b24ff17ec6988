/*
 * Keeps a shared list of pan types, empty until code elsewhere fills it, and looks up a pan type's
 * user description in that list.
 */
using System.Collections.Generic;
using System.Linq;

using CalroVex.InstrumentSupport.TrayAndPans;

namespace CalroVex.InstrumentMercuryTypesSdt
{
    public static class SdtPanTypes
    {
        public static List<MercuryPanType> SdtPanTypeList = new List<MercuryPanType>();

        public static string GetName(MercuryPanTypesEnum panType)
        {
            // The first matching entry wins, and the result is null when no entry matches,
            // including when the list is still empty.
            return SdtPanTypeList.Where(pan => pan.PanType == panType).Select(pan => pan.UserDescription).FirstOrDefault();
        }
    }
}
