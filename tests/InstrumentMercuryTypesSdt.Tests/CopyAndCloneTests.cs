/*
 * Checks the copy and clone contract: CopyFrom rejects null and objects of another type in each
 * copyable type, and clones of a calibration response, a set-command and a tare status hold their
 * own rows.
 */
using System;
using System.Linq;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentMercuryTypesSdt.Actions.Commands.CORTEX;
using CalroVex.InstrumentMercuryTypesSdt.Statuses;
using Xunit;
using static CalroVex.InstrumentMercuryTypesSdt.Tests.Wire;

namespace CalroVex.InstrumentMercuryTypesSdt.Tests
{
    public class CopyAndCloneTests
    {
        /// <summary>
        /// Every concrete IDeepCopyableFrom with a parameterless constructor in the library's
        /// assembly, so a new such type is tested without being listed.
        /// </summary>
        public static TheoryData<Type> CopyableTypes => new TheoryData<Type>(
            typeof(SdtTestTypes).Assembly.GetTypes()
                .Where(t => typeof(IDeepCopyableFrom).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null));

        [Theory, MemberData(nameof(CopyableTypes))]
        public void CopyFromAnotherTypeOrNullThrows(Type type)
        {
            var item = (IDeepCopyableFrom)Activator.CreateInstance(type);
            // ThrowsAny, because null gives ArgumentNullException from CheckParameter.ForNull and
            // another type gives ArgumentException from ForAsFailure.
            Assert.ThrowsAny<ArgumentException>(() => item.CopyFrom(null));
            Assert.ThrowsAny<ArgumentException>(() => item.CopyFrom(new object()));
        }

        [Fact]
        public void ACloneHasItsOwnPoints()
        {
            var response = Read<SDTCmdGetKCellCalibrationResponse>(Calibration(Guid.NewGuid(), 1, Values(2)));
            var set = new SDTCmdSetKCellCalibrationCommand(response);
            var responseClone = (SDTCmdGetKCellCalibrationResponse)response.Clone();
            var setClone = (SDTCmdSetKCellCalibrationCommand)set.Clone();
            responseClone.TemperatureTableList[0].CellConstant = -1;
            setClone.TemperatureTableList[0].CellConstant = -1;
            // Neither clone's change reaches the response, whose first row keeps its cell constant
            // of 1.25.
            Assert.Equal(1.25f, response.TemperatureTableList[0].CellConstant);

            byte[] tareItem = Bytes(w => { w.Write(1u); w.Write(0u); w.Write(0u); w.Write(5u); w.Write(0u); w.Write(1.5); w.Write(1u); });
            var tare = Read<SDTTransducerTareStatus>(tareItem);
            ((SDTTransducerTareStatus)tare.Clone()).TareItems[0].Tare = -1;
            Assert.Equal(1.5, tare.TareItems[0].Tare);
        }
    }
}
