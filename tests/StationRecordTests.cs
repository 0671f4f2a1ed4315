/*
 * Checks the records kept by the station, with each record reached both through a _Blocking call,
 * which returns its confirm, and through a Send form whose confirm OpenInstance.Mail captures from
 * the mail handler. The records are serial numbers, manufacturer and insert info, test counters,
 * temperatures, the two user-data memories, feature and access-mode control, the SCB bus, the
 * debug hardware, and the Range refusals for requests outside a memory, a record or the counter
 * list. The last test checks which records keep their values across a reset. SendCyritiaSetSimCfg
 * sets, for a request primitive and an index, the reading that the next matching request returns.
 * Small unsafe helpers copy bytes into and out of the fixed buffers of the interop structs.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using ALVOVIK.CYRITIAInstrument;
using Xunit;

namespace ALVOVIK.CYRITIAInstrument.Tests
{
    public class StationRecordTests
    {
        /// <summary>
        /// Short names for the three error codes that the assertions compare against.
        /// </summary>
        const CyritiaErrorType NoError = CyritiaErrorType.CYRITIA_ERR_NO_ERROR;
        const CyritiaErrorType Range = CyritiaErrorType.CYRITIA_ERR_RANGE;
        const CyritiaErrorType Authentication = CyritiaErrorType.CYRITIA_ERR_AUTHENTICATION;
        // CYRITIA_RESET_IND (0x5000) is not a member of CyritiaPrimitiveType.
        const CyritiaPrimitiveType ResetInd = (CyritiaPrimitiveType)0x5000;

        /// <summary>
        /// Copies the bytes into the fixed Data buffer starting at index 0, and the rest of the
        /// buffer stays zero. Callers here pass 4, 5 or 32 bytes.
        /// </summary>
        static unsafe CyritiaUserDataType UserData(params byte[] bytes)
        {
            var data = new CyritiaUserDataType();
            for (int i = 0; i < bytes.Length; i++)
            {
                data.Data[i] = bytes[i];
            }
            return data;
        }

        /// <summary>
        /// Copies the first count bytes of the fixed buffer into a new array, so that xUnit can
        /// compare them with the bytes that were written.
        /// </summary>
        static unsafe byte[] Bytes(CyritiaUserDataType data, int count)
        {
            var bytes = new byte[count];
            for (int i = 0; i < count; i++)
            {
                bytes[i] = data.Data[i];
            }
            return bytes;
        }

        /// <summary>
        /// Writes the ASCII text into VersionStr.Text and leaves the remaining bytes zero. Those
        /// zeros end the string when Text reads it back.
        /// </summary>
        static unsafe CyritiaVersionInfoType VersionInfo(ushort versionNo, string text)
        {
            var info = new CyritiaVersionInfoType { VersionNo = versionNo };
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            for (int i = 0; i < bytes.Length; i++)
            {
                info.VersionStr.Text[i] = bytes[i];
            }
            return info;
        }

        static unsafe string Text(CyritiaVersionStrType version)
        {
            // Reads all 16 bytes as 8-bit characters and trims the trailing NULs. The texts used
            // here are 4 to 13 characters long, so each is followed by zero bytes.
            return new string((sbyte*)version.Text, 0, 16).TrimEnd('\0');
        }

        static unsafe CyritiaPasswordType Password(string text)
        {
            // Fills the fixed Text buffer in the same way as VersionInfo, and a new
            // CyritiaPasswordType on its own gives an empty password.
            var password = new CyritiaPasswordType();
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            for (int i = 0; i < bytes.Length; i++)
            {
                password.Text[i] = bytes[i];
            }
            return password;
        }

        [Fact]
        public void IdentityRecords_AreKeptPerBoardAndInsert_AndReadingsComeFromTheSimulation()
        {
            using var open = new OpenInstance();
            var cyritia = open.Cyritia;

            // Serial numbers: both at once blocking, one at a time by Send; station and PSU apart.
            Assert.Equal(NoError, cyritia.SetSerialno_Blocking(false, 1001, 1002).ErrorCode);
            // The first argument picks the board: false is the station and true is the PSU. These
            // blocking calls set the primary and secondary serial numbers together.
            Assert.Equal(NoError, cyritia.SetSerialno_Blocking(true, 2001, 2002).ErrorCode);
            // The second flag picks which serial number one Send call sets. false sets the
            // secondary, so the station ends with 1001 and 1003; true sets the primary, so the PSU
            // ends with 2003 and 2002.
            Assert.Equal(NoError, open.Mail<CyritiaSetSerialnoCfmType>(CyritiaPrimitiveType.CYRITIA_SET_SERIALNO_CFM,
                () => cyritia.SendSetSerialnoReq(false, false, 1003)).ErrorCode);
            Assert.Equal(NoError, open.Mail<CyritiaSetSerialnoCfmType>(CyritiaPrimitiveType.CYRITIA_SET_SERIALNO_CFM,
                () => cyritia.SendSetSerialnoReq(true, true, 2003)).ErrorCode);
            var station = cyritia.GetSerialno_Blocking(false);
            Assert.Equal((NoError, 1001u, 1003u), (station.ErrorCode, station.PrimSerialNo, station.SecSerialNo));
            var psu = open.Mail<CyritiaGetSerialnoCfmType>(CyritiaPrimitiveType.CYRITIA_GET_SERIALNO_CFM,
                () => cyritia.SendGetSerialnoReq(true));
            Assert.Equal((NoError, 2003u, 2002u), (psu.ErrorCode, psu.PrimSerialNo, psu.SecSerialNo));

            // Manufacturer info: the board's serial is its primary serial number.
            var board = cyritia.CyritiaGetManufacturerInfo_Blocking(0);
            // MainboardSerial is the board's primary serial number: index 0 gives the station's
            // 1001 and index 1 gives the PSU's 2003.
            Assert.Equal((NoError, 1001u), (board.ErrorCode, board.Info.MainboardSerial));
            var psuBoard = open.Mail<CyritiaGetManufacturerInfoCfmType>(CyritiaPrimitiveType.CYRITIA_GET_MANUFACTURER_INFO_CFM,
                () => cyritia.SendCyritiaGetManufacturerInfoReq(1));
            Assert.Equal((NoError, 2003u), (psuBoard.ErrorCode, psuBoard.Info.MainboardSerial));

            // Insert info: set with one form, read back with the other.
            Assert.Equal(NoError, cyritia.CyritiaSetInsertInfo_Blocking(0, 0x11223344, 0x0A0B, VersionInfo(0x0102, "INSERT-A 1.02")).ErrorCode);
            Assert.Equal(NoError, open.Mail<CyritiaSetInsertInfoCfmType>(CyritiaPrimitiveType.CYRITIA_SET_INSERT_INFO_CFM,
                () => cyritia.SendCyritiaSetInsertInfo(1, 0x55667788, 0x0C0D, VersionInfo(0x0304, "INSERT-B 3.04"))).ErrorCode);
            var insertA = open.Mail<CyritiaGetInsertInfoCfmType>(CyritiaPrimitiveType.CYRITIA_GET_INSERT_INFO_CFM,
                () => cyritia.SendCyritiaGetInsertInfo(0));
            Assert.Equal((NoError, 0x11223344u, (ushort)0x0A0B, (ushort)0x0102, "INSERT-A 1.02"),
                (insertA.ErrorCode, insertA.TypeInfo, insertA.Id, insertA.VersionInfo.VersionNo, Text(insertA.VersionInfo.VersionStr)));
            var insertB = cyritia.CyritiaGetInsertInfo_Blocking(1);
            Assert.Equal((NoError, 0x55667788u, (ushort)0x0C0D, (ushort)0x0304, "INSERT-B 3.04"),
                (insertB.ErrorCode, insertB.TypeInfo, insertB.Id, insertB.VersionInfo.VersionNo, Text(insertB.VersionInfo.VersionStr)));

            // Test counter: counts on by Increment, then answers with its value.
            var counter = cyritia.CyritiaGetTestCounter_Blocking(CyritiaTestCounterType.CYRITIA_TESTCOUNTER_INSERT, 3);
            Assert.Equal((NoError, 3u), (counter.ErrorCode, counter.CounterValue));
            counter = open.Mail<CyritiaGetTestCounterCfmType>(CyritiaPrimitiveType.CYRITIA_GET_TEST_COUNTER_CFM,
                () => cyritia.SendCyritiaGetTestCounter(CyritiaTestCounterType.CYRITIA_TESTCOUNTER_INSERT, 2));
            Assert.Equal((NoError, 5u), (counter.ErrorCode, counter.CounterValue));
            // The SYSTEM counter is separate from INSERT, and an increment of 0 reads it without
            // counting, so it stays 0.
            Assert.Equal(0u, cyritia.CyritiaGetTestCounter_Blocking(CyritiaTestCounterType.CYRITIA_TESTCOUNTER_SYSTEM, 0).CounterValue);

            // Temperature: a signed reading per sensor, station 0 and power supply 1.
            cyritia.SendCyritiaSetSimCfg(CyritiaPrimitiveType.CYRITIA_GET_TEMPERATURE_REQ, 0, -12);
            cyritia.SendCyritiaSetSimCfg(CyritiaPrimitiveType.CYRITIA_GET_TEMPERATURE_REQ, 1, 47);
            var stationTemp = cyritia.GetTemperature_Blocking(0);
            // The reading is an sbyte, so negative temperatures such as -12 come back unchanged.
            Assert.Equal((NoError, (sbyte)-12), (stationTemp.ErrorCode, stationTemp.Temperature));
            var psuTemp = open.Mail<CyritiaGetTemperatureCfmType>(CyritiaPrimitiveType.CYRITIA_GET_TEMPERATURE_CFM,
                () => cyritia.SendGetTemperatureReq(true));
            Assert.Equal((NoError, (sbyte)47), (psuTemp.ErrorCode, psuTemp.Temperature));
        }

        [Fact]
        public void Userdata_WrittenInOneForm_IsReadInTheOther_AndStationAndFixtureMemoriesAreSeparate()
        {
            using var open = new OpenInstance();
            var cyritia = open.Cyritia;
            byte[] station = { 0x01, 0x02, 0x03, 0x04, 0x05 };
            byte[] fixture = Enumerable.Range(0xA0, 32).Select(b => (byte)b).ToArray();

            // The flag picks the memory: false is the station and true is the fixture. The
            // arguments after it are offset, length and data. Offset 224 with 32 bytes ends
            // exactly at byte 256.
            Assert.Equal(NoError, cyritia.WriteUserdata_Blocking(false, 16, 5, UserData(station)).ErrorCode);
            Assert.Equal(NoError, open.Mail<CyritiaWriteUserdataCfmType>(CyritiaPrimitiveType.CYRITIA_WRITE_USERDATA_CFM,
                () => cyritia.SendWriteUserdataReq(true, 224, 32, UserData(fixture))).ErrorCode);

            var readStation = open.Mail<CyritiaReadUserdataCfmType>(CyritiaPrimitiveType.CYRITIA_READ_USERDATA_CFM,
                () => cyritia.SendReadUserdataReq(false, 16, 5));
            Assert.Equal(NoError, readStation.ErrorCode);
            Assert.Equal(station, Bytes(readStation.Data, 5));
            var readFixture = cyritia.ReadUserdata_Blocking(true, 224, 32);
            Assert.Equal(NoError, readFixture.ErrorCode);
            Assert.Equal(fixture, Bytes(readFixture.Data, 32));

            // Neither write reached the other memory.
            Assert.Equal(new byte[5], Bytes(cyritia.ReadUserdata_Blocking(true, 16, 5).Data, 5));
            Assert.Equal(new byte[32], Bytes(cyritia.ReadUserdata_Blocking(false, 224, 32).Data, 32));
        }

        [Fact]
        public void AccessControl_RefusesEveryPasswordForFeaturesAndRaisedModes_AndAcceptsUser()
        {
            using var open = new OpenInstance();
            var cyritia = open.Cyritia;
            var password = Password("secret");

            // Every password is refused for features, the empty one included, so both features
            // still report Enable 0.
            Assert.Equal(Authentication, cyritia.SetFeatureAccess_Blocking(CyritiaFeatureType.CYRITIA_FEATURE_PSU_STD_001, 1, password).ErrorCode);
            Assert.Equal(Authentication, open.Mail<CyritiaSetFeatureAccessCfmType>(CyritiaPrimitiveType.CYRITIA_SET_FEATURE_ACCESS_CFM,
                () => cyritia.SendSetFeatureAccessReq(CyritiaFeatureType.CYRITIA_FEATURE_FREQCNT_STD_001, true, new CyritiaPasswordType())).ErrorCode);
            var psuFeature = cyritia.GetFeatureAccess_Blocking(CyritiaFeatureType.CYRITIA_FEATURE_PSU_STD_001);
            Assert.Equal((NoError, (byte)0), (psuFeature.ErrorCode, psuFeature.Enable));
            var freqcntFeature = open.Mail<CyritiaGetFeatureAccessCfmType>(CyritiaPrimitiveType.CYRITIA_GET_FEATURE_ACCESS_CFM,
                () => cyritia.SendGetFeatureAccessReq(CyritiaFeatureType.CYRITIA_FEATURE_FREQCNT_STD_001));
            Assert.Equal((NoError, (byte)0), (freqcntFeature.ErrorCode, freqcntFeature.Enable));

            // Raising the mode to ADMIN or MANUFACTURER is refused with Authentication, and the
            // mode stays USER.
            Assert.Equal(Authentication, cyritia.SetAccessMode_Blocking(CyritiaAccessModeType.CYRITIA_ACCESS_MODE_ADMIN, password).ErrorCode);
            Assert.Equal(Authentication, open.Mail<CyritiaSetAccessModeCfmType>(CyritiaPrimitiveType.CYRITIA_SET_ACCESS_MODE_CFM,
                () => cyritia.SendSetAccessModeReq(CyritiaAccessModeType.CYRITIA_ACCESS_MODE_MANUFACTURER, password)).ErrorCode);
            var mode = cyritia.GetAccessMode_Blocking();
            Assert.Equal((NoError, CyritiaAccessModeType.CYRITIA_ACCESS_MODE_USER), (mode.ErrorCode, mode.AccessMode));

            // Dropping to USER is accepted with an empty password.
            Assert.Equal(NoError, cyritia.SetAccessMode_Blocking(CyritiaAccessModeType.CYRITIA_ACCESS_MODE_USER, new CyritiaPasswordType()).ErrorCode);
            mode = open.Mail<CyritiaGetAccessModeCfmType>(CyritiaPrimitiveType.CYRITIA_GET_ACCESS_MODE_CFM,
                () => cyritia.SendGetAccessModeReq());
            Assert.Equal((NoError, CyritiaAccessModeType.CYRITIA_ACCESS_MODE_USER), (mode.ErrorCode, mode.AccessMode));
        }

        [Fact]
        public void ScbBus_KeepsItsConfiguration_AndAWriteAnswersWithItsDataAndBitCount()
        {
            using var open = new OpenInstance();
            var cyritia = open.Cyritia;

            // The bus configuration is kept, and each set is read back through the other form.
            Assert.Equal(NoError, cyritia.SetScbBusCfg_Blocking(new CyritiaScbBusCfgType { Speed = 3, Mode = 1 }).ErrorCode);
            var cfg = open.Mail<CyritiaGetScbBusCfgCfmType>(CyritiaPrimitiveType.CYRITIA_GET_SCB_BUS_CFG_CFM,
                () => cyritia.SendGetScbBusCfgReq());
            Assert.Equal((NoError, (byte)3, (byte)1), (cfg.ErrorCode, cfg.Cfg.Speed, cfg.Cfg.Mode));
            Assert.Equal(NoError, open.Mail<CyritiaSetScbBusCfgCfmType>(CyritiaPrimitiveType.CYRITIA_SET_SCB_BUS_CFG_CFM,
                () => cyritia.SendSetScbBusCfgReq(new CyritiaScbBusCfgType { Speed = 7, Mode = 2 })).ErrorCode);
            cfg = cyritia.GetScbBusCfg_Blocking();
            Assert.Equal((NoError, (byte)7, (byte)2), (cfg.ErrorCode, cfg.Cfg.Speed, cfg.Cfg.Mode));

            // A write answers with the data it was given and its bit count. 0x000ABCDE fills
            // exactly 20 bits, and 0x12345678 fills all 32.
            var write = cyritia.WriteScbBus_Blocking(0x000ABCDE, 20);
            Assert.Equal((NoError, 0x000ABCDE, (byte)20), (write.ErrorCode, write.Data, write.BitCount));
            write = open.Mail<CyritiaWriteScbBusCfmType>(CyritiaPrimitiveType.CYRITIA_WRITE_SCB_BUS_CFM,
                () => cyritia.SendWriteScbBusReq(0x12345678, 32));
            Assert.Equal((NoError, 0x12345678, (byte)32), (write.ErrorCode, write.Data, write.BitCount));
        }

        [Fact]
        public void DebugHardware_TakesSettings_KeepsOutputExpanders_AndReportsSimulatedReadings()
        {
            using var open = new OpenInstance();
            var cyritia = open.Cyritia;

            // The attenuator and DAC settings are only checked for NoError; nothing reads them
            // back. The Send form takes the audio input cast to byte.
            Assert.Equal(NoError, cyritia.DbgSetAttenuator_Blocking(CyritiaAudioInputType.CYRITIA_AUDIO_INPUT_1, 6).ErrorCode);
            Assert.Equal(NoError, open.Mail<CyritiaDbgSetAttenuatorCfmType>(CyritiaPrimitiveType.CYRITIA_DBG_SET_ATTENUATOR_CFM,
                () => cyritia.SendDbgSetAttenuatorReq((byte)CyritiaAudioInputType.CYRITIA_AUDIO_INPUT_DIFF, 12)).ErrorCode);
            Assert.Equal(NoError, cyritia.DbgSetDac_Blocking(false, 0x0123).ErrorCode);
            Assert.Equal(NoError, open.Mail<CyritiaDbgSetDacCfmType>(CyritiaPrimitiveType.CYRITIA_DBG_SET_DAC_CFM,
                () => cyritia.SendDbgSetDacReq(true, 0x0FFF)).ErrorCode);

            // The debug ADC reading is kept per Cfg.
            cyritia.SendCyritiaSetSimCfg(CyritiaPrimitiveType.CYRITIA_DBG_READ_ADC_REQ, 5, 0x0ABC);
            cyritia.SendCyritiaSetSimCfg(CyritiaPrimitiveType.CYRITIA_DBG_READ_ADC_REQ, 7, 0xF001);
            var adc = cyritia.DbgReadAdc_Blocking(5);
            Assert.Equal((NoError, (ushort)0x0ABC), (adc.ErrorCode, adc.Value));
            adc = open.Mail<CyritiaDbgReadAdcCfmType>(CyritiaPrimitiveType.CYRITIA_DBG_READ_ADC_CFM,
                () => cyritia.SendDbgReadAdcReq(7));
            Assert.Equal((NoError, (ushort)0xF001), (adc.ErrorCode, adc.Value));

            // Each output expander keeps the last value written to it, and each is read back
            // through the other form.
            Assert.Equal(NoError, cyritia.DbgWriteOutputExpander_Blocking(CyritiaExpanderNoType.CYRITIA_EXPANDER_NO_2, 0xBEEF).ErrorCode);
            Assert.Equal(NoError, open.Mail<CyritiaDbgWriteOutputExpanderCfmType>(CyritiaPrimitiveType.CYRITIA_DBG_WRITE_OUTPUT_EXPANDER_CFM,
                () => cyritia.SendDbgWriteOutputExpanderReq(CyritiaExpanderNoType.CYRITIA_EXPANDER_NO_3, 0x1234)).ErrorCode);
            var expander = open.Mail<CyritiaDbgReadOutputExpanderCfmType>(CyritiaPrimitiveType.CYRITIA_DBG_READ_OUTPUT_EXPANDER_CFM,
                () => cyritia.SendDbgReadOutputExpanderReq(CyritiaExpanderNoType.CYRITIA_EXPANDER_NO_2));
            Assert.Equal((NoError, (ushort)0xBEEF), (expander.ErrorCode, expander.Data));
            expander = cyritia.DbgReadOutputExpander_Blocking(CyritiaExpanderNoType.CYRITIA_EXPANDER_NO_3);
            Assert.Equal((NoError, (ushort)0x1234), (expander.ErrorCode, expander.Data));

            // The input expander takes no argument, so its simulated reading is set at index 0,
            // and both forms return 0xA5.
            cyritia.SendCyritiaSetSimCfg(CyritiaPrimitiveType.CYRITIA_DBG_READ_INPUT_EXPANDER_REQ, 0, 0xA5);
            var input = cyritia.DbgReadInputExpander_Blocking();
            Assert.Equal((NoError, (byte)0xA5), (input.ErrorCode, input.Data));
            input = open.Mail<CyritiaDbgReadInputExpanderCfmType>(CyritiaPrimitiveType.CYRITIA_DBG_READ_INPUT_EXPANDER_CFM,
                () => cyritia.SendDbgReadInputExpanderReq());
            Assert.Equal((NoError, (byte)0xA5), (input.ErrorCode, input.Data));
        }

        [Fact]
        public void Userdata_PastTheMemoryOrPastTheRecord_IsRefusedWithRange_AndARefusedWriteChangesNothing()
        {
            using var open = new OpenInstance();
            var cyritia = open.Cyritia;
            byte[] kept = Enumerable.Repeat((byte)0x5A, 32).ToArray();
            // Fills the last 32 bytes of the station memory, so the test can check afterwards that
            // the refused writes left them as they were.
            Assert.Equal(NoError, cyritia.WriteUserdata_Blocking(false, 224, 32, UserData(kept)).ErrorCode);
            var other = UserData(Enumerable.Repeat((byte)0xC3, 32).ToArray());

            // Past the end of the 256-byte memory.
            Assert.Equal(Range, cyritia.WriteUserdata_Blocking(false, 225, 32, other).ErrorCode);
            Assert.Equal(Range, open.Mail<CyritiaWriteUserdataCfmType>(CyritiaPrimitiveType.CYRITIA_WRITE_USERDATA_CFM,
                () => cyritia.SendWriteUserdataReq(false, 256, 1, other)).ErrorCode);
            Assert.Equal(Range, cyritia.ReadUserdata_Blocking(true, 250, 8).ErrorCode);
            // Past the 32 bytes of CyritiaUserDataType.
            Assert.Equal(Range, cyritia.WriteUserdata_Blocking(false, 0, 33, other).ErrorCode);
            Assert.Equal(Range, open.Mail<CyritiaReadUserdataCfmType>(CyritiaPrimitiveType.CYRITIA_READ_USERDATA_CFM,
                () => cyritia.SendReadUserdataReq(false, 0, 33)).ErrorCode);

            var read = cyritia.ReadUserdata_Blocking(false, 224, 32);
            Assert.Equal(NoError, read.ErrorCode);
            // The refused writes changed nothing: bytes 224 to 255 still hold 0x5A and bytes 0 to
            // 31 are still zero.
            Assert.Equal(kept, Bytes(read.Data, 32));
            Assert.Equal(new byte[32], Bytes(cyritia.ReadUserdata_Blocking(false, 0, 32).Data, 32));
        }

        [Fact]
        public void TestCounter_PastCount_IsRefusedWithRange()
        {
            using var open = new OpenInstance();
            var cyritia = open.Cyritia;

            // The COUNT member of CyritiaTestCounterType is refused with Range when it is passed
            // as a counter, in both forms.
            Assert.Equal(Range, cyritia.CyritiaGetTestCounter_Blocking(CyritiaTestCounterType.CYRITIA_TESTCOUNTER_COUNT, 1).ErrorCode);
            Assert.Equal(Range, open.Mail<CyritiaGetTestCounterCfmType>(CyritiaPrimitiveType.CYRITIA_GET_TEST_COUNTER_CFM,
                () => cyritia.SendCyritiaGetTestCounter(CyritiaTestCounterType.CYRITIA_TESTCOUNTER_COUNT, 1)).ErrorCode);
        }

        [Fact]
        public void FixtureTypeMail_ReadFromTheMailPointer_TakesOneByteForTheFlag()
        {
            // Builds the confirm by hand: bytes 0 to 3 are left zero, the flag is the single byte
            // at offset 4, TypeInfo is the four bytes from offset 5, and VersionNo is the two
            // bytes from offset 9, each in the machine's byte order.
            byte[] mail = new byte[27];
            mail[4] = 1;
            BitConverter.GetBytes(0x12345678u).CopyTo(mail, 5);
            BitConverter.GetBytes((ushort)0x0203).CopyTo(mail, 9);
            // The array is pinned so that its address stays fixed while PtrToStructure reads from
            // it. If Fixture took more than one byte, TypeInfo and VersionInfo would be read from
            // the wrong offsets.
            var pinned = GCHandle.Alloc(mail, GCHandleType.Pinned);
            try
            {
                var cfm = Marshal.PtrToStructure<CyritiaGetFixtureTypeCfmType>(pinned.AddrOfPinnedObject());
                Assert.True(cfm.Fixture);
                Assert.Equal(0x12345678u, cfm.TypeInfo);
                Assert.Equal(0x0203, cfm.VersionInfo.VersionNo);
            }
            finally
            {
                // Frees the pin even when an assertion fails.
                pinned.Free();
            }
        }

        [Fact]
        public void StationMemoryRecords_SurviveAReset()
        {
            using var open = new OpenInstance();
            var cyritia = open.Cyritia;
            byte[] data = { 0xDE, 0xAD, 0xBE, 0xEF };
            // Sets one record of each kind before the reset: the station serial numbers, fixture
            // user data, insert 1, and the CCB counter set to 9 by adding 9.
            cyritia.SetSerialno_Blocking(false, 4711, 4712);
            cyritia.WriteUserdata_Blocking(true, 100, 4, UserData(data));
            cyritia.CyritiaSetInsertInfo_Blocking(1, 0xCAFE, 42, VersionInfo(0x0207, "KEPT"));
            cyritia.CyritiaGetTestCounter_Blocking(CyritiaTestCounterType.CYRITIA_TESTCOUNTER_CCB, 9);

            // Waits until the reset indication has been delivered, and Mail also asserts that it
            // arrived, so the reads below run after the reset.
            open.Mail<CyritiaResetReqType>(ResetInd, () => cyritia.SendResetReq());

            var serial = cyritia.GetSerialno_Blocking(false);
            Assert.Equal((4711u, 4712u), (serial.PrimSerialNo, serial.SecSerialNo));
            Assert.Equal(data, Bytes(cyritia.ReadUserdata_Blocking(true, 100, 4).Data, 4));
            var insert = cyritia.CyritiaGetInsertInfo_Blocking(1);
            Assert.Equal((0xCAFEu, (ushort)42, (ushort)0x0207, "KEPT"),
                (insert.TypeInfo, insert.Id, insert.VersionInfo.VersionNo, Text(insert.VersionInfo.VersionStr)));
            // An increment of 0 reads the CCB counter without changing it, and it still holds 9
            // after the reset.
            Assert.Equal(9u, cyritia.CyritiaGetTestCounter_Blocking(CyritiaTestCounterType.CYRITIA_TESTCOUNTER_CCB, 0).CounterValue);
        }
    }
}
