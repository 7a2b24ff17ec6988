/*
 * Turns the instrument's reply to the HiRes query into a boolean read after the base response
 * data.
 */
using System;
using System.IO;

using CalroVex.CommonComponents.General;

using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX
{
    public class SDTCmdIsHiResEnabledCommandResponse : MercuryResponse
    {
        public bool IsEnabled { get; set; }
        
        public override void ReadFromBinary(BinaryReader reader, Int32 instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);

            // Only the exact value 1 means enabled; 0, 2 or any other 32-bit value gives false.
            this.IsEnabled = reader.ReadUInt32() == 1;  //HiResIsEnabled is uint32 on C++ side
        }

         public override string ToString()
        {
            // Produces, for example, "HiRes IsEnabled = True", because bool.ToString capitalizes
            // its result.
            return "HiRes IsEnabled = " + IsEnabled.ToString();
        }

        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);

            SDTCmdIsHiResEnabledCommandResponse r = o as SDTCmdIsHiResEnabledCommandResponse;

            CheckParameter.ForAsFailure(r);

            this.IsEnabled = r.IsEnabled;
        }

        public override object Clone()
        {
            // The new instance gets IsEnabled and the base data through CopyFrom.
            SDTCmdIsHiResEnabledCommandResponse r = new SDTCmdIsHiResEnabledCommandResponse();
            r.CopyFrom(this);
            return r;
        }
    }
}
