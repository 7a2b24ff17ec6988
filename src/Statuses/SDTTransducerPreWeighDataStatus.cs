using System.Collections.Generic;
using System.IO;

using CalroVex.CommonComponents.General;

using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTypesSdt.Statuses
{
    /// <summary>
    /// Minimal structure to reflect the library that holds the pre-weigh values for all 30 pans.
    /// </summary>
    public class SDTTransducerPreWeighDataStatus : MercuryStatus
    {
        #region Constructors

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        public SDTTransducerPreWeighDataStatus()
            : base(0x0302100Eu, "SDTTransducerPreWeighDataStatus")
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// The list of details for individual pans.
        /// </summary>
        public List<IPreWeighPan> PreWeighItems { get; private set; }
        #endregion

        #region InstrumentItemBase

        /// <inheritdoc />
        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);

            // Note that an exception reading this data is NOT treated as a failure.
            // Not all instruments implement a pre-weigh library, and the host software should be able to communicate with such instruments.
            // Therefore, the caller should only ASSUME that the data is valid IF any items are in the list.

            int pansSeen = 0;
            try
            {
                // PreWeighItems stays null until this point, so before any read callers may see
                // null.
                PreWeighItems = new List<IPreWeighPan>();
                // Each pan is 20 bytes: a uint, a uint, a double and a uint. Thirty pans at most
                // is 600 bytes.
                for (;pansSeen < 30; pansSeen++)
                {
                    // Any nonzero first value counts as selected, but Available is true only for
                    // exactly 1.
                    var item = new PreWeighPan()
                    {
                        IsSelected = reader.ReadUInt32() != 0,
                        Available = reader.ReadUInt32() == 1,
                        MeasuredWeightMg = reader.ReadDouble(),
                        Status = (PreWeightState)reader.ReadUInt32()
                    };

                    // A pan is added only after all four fields are read, so a pan cut short by
                    // the end of the stream is dropped.
                    PreWeighItems.Add(item);
                    // Stops early at the end of the stream. This needs a stream that reports
                    // Length; otherwise the throw is caught after the first pan.
                    if (reader.BaseStream.Position == reader.BaseStream.Length)
                    {
                        break;
                    }
                }
            }
            catch (System.Exception)
            {
                // Intentional - Data is fine, there are just fewer pans in actual hardware than in software.
            }
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return "SDTTransducerPreWeighDataStatus";
        }
        #endregion

        #region ICloneable

        /// <inheritdoc />
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);

            CheckParameter.ForNull(o);

            var from = o as SDTTransducerPreWeighDataStatus;
            CheckParameter.ForAsFailure(from);

            if (from.PreWeighItems != null)
            {
                // A new list holding the same pan objects as the source.
                PreWeighItems = new List<IPreWeighPan>(from.PreWeighItems);
            }
        }

        /// <inheritdoc />
        public override object Clone()
        {
            SDTTransducerPreWeighDataStatus retval = new SDTTransducerPreWeighDataStatus();
            retval.CopyFrom(this);
            return retval;
        }
        #endregion
    }

}
