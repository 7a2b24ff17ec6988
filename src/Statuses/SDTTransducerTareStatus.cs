/*
 * Reads a table of up to 30 tare entries, one per tray location, from the status payload. Each
 * entry records the selection, pan type, sensor location, tray location, tare state, tare value
 * and an in-use flag. TareItems stays null until a read or a copy sets it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport;
using CalroVex.InstrumentSupport.TrayAndPans;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Statuses
{
    public class SDTTransducerTareStatus : MercuryStatus
    {
        public List<MercuryTareStatusItem> TareItems { get; private set; }

        public SDTTransducerTareStatus()
            : base((uint)InstrumentStatusType._eStSDTTransducerTareStatus, "SDTTransducerTareStatus") { }

        /// <summary>
        /// After the base data, each entry takes 32 bytes: five uint32 values, one double and one
        /// more uint32. Reading stops after 30 entries, or when an entry ends exactly at the end of
        /// the stream; for example, 64 bytes of payload yield 2 entries.
        /// </summary>
        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);
            var i = 0;
            try
            {
                // A new list replaces any earlier one, so repeated reads never mix old and new
                // entries.
                TareItems = new List<MercuryTareStatusItem>();
                for (; i < 30; i++)
                {
                    // A nonzero uint becomes true for both flags. The enum casts keep any number,
                    // including ones the enums do not name.
                    var tareItem = new MercuryTareStatusItem
                    {
                        SelectForTare = reader.ReadUInt32() != 0,
                        PanType = (MercuryPanTypesEnum)reader.ReadUInt32(),
                        SensorLocation = (MercurySensorLocation)reader.ReadUInt32(),
                        TrayLocation = reader.ReadUInt32(),
                        TareState = (MercuryTareState)reader.ReadUInt32(),
                        Tare = reader.ReadDouble(),
                        IsUsed = (reader.ReadUInt32() != 0)
                    };

                    TareItems.Add(tareItem);

                    // The check runs after each complete entry, so a stream holding fewer than 30
                    // entries returns cleanly once the last one is added.
                    if (reader.BaseStream.Position == reader.BaseStream.Length)
                    {
                        return;
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Returns a fixed name; the entries are not shown.
        /// </summary>
        public override string ToString()
        {
            return "SDTTransducerTareStatus";
        }

        /// <summary>
        /// Base state is copied first; TareItems is replaced only when the source has a list, so a
        /// null source list leaves this status's own list in place.
        /// </summary>
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);
            var copyInstrumentItem = o as SDTTransducerTareStatus;
            CheckParameter.ForAsFailure(copyInstrumentItem);

            if (copyInstrumentItem.TareItems != null)
                TareItems = copyInstrumentItem.TareItems.Clone() as List<MercuryTareStatusItem>;
        }

        /// <summary>
        /// Clone fills a new status through CopyFrom.
        /// </summary>
        public override object Clone()
        {
            var item = new SDTTransducerTareStatus();
            item.CopyFrom(this);
            return item;
        }
    }
}
