/*
 * Checks the public surface of CYRITIAInstrumentClass through xUnit tests: opening and deleting
 * instances, the limits of the instance table, lookups of instance info, mail delivery to handlers
 * or to the queue, error and log handlers, per-instance settings, the decode helpers, the firmware
 * update check and the debug test calls. A static constructor installs one default error handler
 * for the process, and it appends to DefaultErrors, so tests that count default errors clear that
 * list first. Most tests open their instances through OpenInstance and dispose them, which frees
 * the slots in the instance table for the next test. Delegates handed to the library are held in
 * fields or variables until GC.KeepAlive at the end of the test, so they are still alive when the
 * library calls them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using ALVOVIK.CYRITIAInstrument;
using Xunit;

namespace ALVOVIK.CYRITIAInstrument.Tests
{
    public class InterfaceTests
    {
        /// <summary>
        /// The default error handler is process-wide, so it stays referenced for the process.
        /// </summary>
        static readonly List<string> DefaultErrors = new List<string>();
        /// <summary>
        /// Each entry reads "errorType funcName errMsg", with the enum formatted by name. The
        /// assertions that follow match on that prefix, for example "CYRITIAINTF_ERROR_UNKNOWN_INST
        /// CyritiaIntf_CheckConnection".
        /// </summary>
        static readonly DefaultErrorHandlerDef DefaultErrorHandler =
            (errorType, funcName, fileName, lineNo, errMsg) => DefaultErrors.Add(errorType + " " + funcName + " " + errMsg);

        /// <summary>
        /// Runs once, before the first test of this class. The handler is installed through an
        /// instance that is never initialised, because it does not belong to any one instance.
        /// </summary>
        static InterfaceTests()
        {
            new CYRITIAInstrumentClass().InstallDefaultErrorHandler(DefaultErrorHandler);
        }

        /// <summary>
        /// Reads only the empty-mail layout from the mail pointer, which holds the primitive and
        /// the error code sent by SendEmptySignal.
        /// </summary>
        static CyritiaEmptyMailType EmptyMail(IntPtr mail)
        {
            return Marshal.PtrToStructure<CyritiaEmptyMailType>(mail);
        }

        [Fact]
        public void SetCyritiaDllPath_LoadsTheLibraryFromAFolderGivenWithoutSeparator()
        {
            var cyritia = new CYRITIAInstrumentClass();
            // A nonzero result means the library was loaded. Trimming the trailing '/' gives the
            // folder without a closing separator, and a folder that does not hold the library
            // returns 0.
            Assert.NotEqual(0, cyritia.SetCyritiaDllPath(AppContext.BaseDirectory.TrimEnd('/')));
            Assert.Equal(0, cyritia.SetCyritiaDllPath(Path.Combine(AppContext.BaseDirectory, "missing")));
        }

        [Fact]
        public void Init_OpensAnInstanceUnderTheCallersName()
        {
            // The port server argument is null, so PortServerName stays null after Init.
            using var open = new OpenInstance("Fixture A", 3);
            Assert.NotEqual(0, open.Cyritia.InstanceNumber);
            Assert.Equal("Fixture A", open.Cyritia.InstanceName);
            Assert.Equal(3u, open.Cyritia.UartComPort);
            Assert.Null(open.Cyritia.PortServerName);
        }

        [Theory]
        [InlineData(0u)]
        [InlineData(9u)]
        public void Init_ThrowsInitErrorForAComPortOutOfRange(uint comPort)
        {
            var cyritia = new CYRITIAInstrumentClass();
            // COM ports 0 and 9 are rejected with CYRITIAINTF_ERROR_INIT. InstanceNumber stays 0,
            // which marks that no instance was opened. Ports 3 and 5 are accepted in the other
            // tests.
            var error = Assert.Throws<CyritiaInstrumentException>(() => cyritia.CyritiaIntf_Init(null, comPort, "Fixture A", 1000));
            Assert.Equal(CyritiaIntf_ErrorType.CYRITIAINTF_ERROR_INIT, error.GetErrorType());
            Assert.Equal(0, cyritia.InstanceNumber);
        }

        [Fact]
        public void Init_AcceptsTheDefaultUart()
        {
            // REPS_USE_DEFAULT_UART is passed where a COM port number goes, and Init accepts it.
            using var open = new OpenInstance("Default", CYRITIAInstrumentClass.REPS_USE_DEFAULT_UART);
            Assert.NotEqual(0, open.Cyritia.InstanceNumber);
        }

        [Fact]
        public void Init_ThrowsForANullName()
        {
            // The null name throws ArgumentNullException rather than CyritiaInstrumentException.
            Assert.Throws<ArgumentNullException>(() => new CYRITIAInstrumentClass().CyritiaIntf_Init(null, 3, null, 1000));
        }

        [Fact]
        public void Init_ThrowsInstanceOverflowWhenTheTableIsFull()
        {
            var opened = new List<OpenInstance>();
            try
            {
                CyritiaInstrumentException error = null;
                // Opens instances until Init throws. The cap of 64 keeps the loop finite, so if
                // the table held 64 or more instances, error would stay null and the assertion
                // below would fail.
                while (error == null && opened.Count < 64)
                {
                    try
                    {
                        opened.Add(new OpenInstance("Station " + opened.Count));
                    }
                    catch (CyritiaInstrumentException e)
                    {
                        error = e;
                    }
                }
                Assert.NotNull(error);
                Assert.Equal(CyritiaIntf_ErrorType.CYRITIAINTF_ERROR_INST_OVERFLOW, error.GetErrorType());
            }
            finally
            {
                // Every opened instance is deleted even when an assertion fails, because later
                // tests need free slots in the same table.
                opened.ForEach(o => o.Dispose());
            }
            // Checks that a slot can be opened again once the instances are deleted.
            using var again = new OpenInstance();
        }

        [Fact]
        public void GetInstanceInfo_FindsTheInstanceByNameAndByNumber()
        {
            using var other = new OpenInstance("Fixture B", 5);
            using var open = new OpenInstance("Fixture A", 3);
            byte intfInstNo = 0, mailInstNo = 0, programId = 0;
            uint comPort = 0, baudRate = 0;
            var name = new StringBuilder("Fixture A", 160);
            var portServer = new StringBuilder(160);
            // With true, the name in the buffer is the key: the call finds "Fixture A" and writes
            // its instance number and COM port into the ref arguments. The buffers have a capacity
            // of 160 characters.
            Assert.True(open.Cyritia.GetInstanceInfo(true, ref intfInstNo, ref mailInstNo, name, portServer, ref comPort, ref baudRate, ref programId));
            Assert.Equal(open.Cyritia.InstanceNumber, intfInstNo);
            Assert.Equal(3u, comPort);

            // With false, the lookup is by intfInstNo, and the call writes the name and port of
            // "Fixture B". The name buffer is cleared first so that it holds only what the call
            // writes.
            intfInstNo = other.Cyritia.InstanceNumber;
            name.Clear();
            Assert.True(open.Cyritia.GetInstanceInfo(false, ref intfInstNo, ref mailInstNo, name, portServer, ref comPort, ref baudRate, ref programId));
            Assert.Equal("Fixture B", name.ToString());
            Assert.Equal(5u, comPort);

            name.Clear();
            // Reports the caller's own instance without any key. Its mailInstNo equals
            // InstanceNumber.
            Assert.True(open.Cyritia.GetThisInstanceInfo(ref mailInstNo, name, portServer, ref comPort, ref baudRate, ref programId));
            Assert.Equal("Fixture A", name.ToString());
            Assert.Equal(open.Cyritia.InstanceNumber, mailInstNo);

            name.Clear().Append("Fixture C");
            // A name that no open instance uses makes the lookup return false.
            Assert.False(open.Cyritia.GetInstanceInfo(true, ref intfInstNo, ref mailInstNo, name, portServer, ref comPort, ref baudRate, ref programId));
        }

        [Fact]
        public void DeleteInstance_EndsTheConnectionAndLaterCallsReportAnUnknownInstance()
        {
            // Not wrapped in using, because the test deletes the instance itself and a second
            // delete is expected to fail.
            var open = new OpenInstance();
            Assert.True(open.Cyritia.CheckConnection(100));
            Assert.True(open.Cyritia.DeleteInstance());

            // Clears errors left by earlier tests, so the count below holds only the two failing
            // calls after the delete.
            DefaultErrors.Clear();
            Assert.False(open.Cyritia.CheckConnection(100));
            Assert.False(open.Cyritia.DeleteInstance());
            // Both CheckConnection and the second DeleteInstance report an unknown instance
            // through the default handler, and CheckConnection's report comes first.
            Assert.Equal(2, DefaultErrors.Count);
            Assert.StartsWith("CYRITIAINTF_ERROR_UNKNOWN_INST CyritiaIntf_CheckConnection", DefaultErrors[0]);
        }

        [Fact]
        public void GetDllVersion_IsTheVersionTheStationReportsForTheDll()
        {
            using var open = new OpenInstance();
            var cfm = open.Cyritia.GetVersion_Blocking(CyritiaFirmwareType.CYRITIA_FIRMWARE_DLL);
            // GetDllVersion must match the version that GetVersion_Blocking reports for
            // CYRITIA_FIRMWARE_DLL.
            Assert.Equal(cfm.VersionInfo.VersionNo, open.Cyritia.GetDllVersion());
        }

        [Fact]
        public void MailHandlers_ReceiveTheMailOfTheirPrimitiveUntilUninstalled()
        {
            using var open = new OpenInstance();
            var received = new List<CyritiaMailType>();
            // This overload takes the instance number and a callback that receives the decoded
            // CyritiaMailType. It returns the MailHandlerDef that UninstallMailHandler needs
            // later. rawHandler instead receives the raw mail pointer.
            MailHandlerDef handler = open.Cyritia.InstallMailHandler(open.Cyritia.InstanceNumber,
                (instance, mail, length) => received.Add(mail), CyritiaPrimitiveType.CYRITIA_GET_ADC_CFM);
            var raw = new List<CyritiaEmptyMailType>();
            MailHandlerDef rawHandler = (instance, mail, length) => raw.Add(EmptyMail(mail));
            open.Cyritia.InstallMailHandler(rawHandler, CyritiaPrimitiveType.CYRITIA_GET_DAC_CFM);

            open.Cyritia.SendEmptySignal(CyritiaPrimitiveType.CYRITIA_GET_ADC_CFM, CyritiaErrorType.CYRITIA_ERR_BUSY);
            open.Cyritia.SendEmptySignal(CyritiaPrimitiveType.CYRITIA_GET_DAC_CFM, CyritiaErrorType.CYRITIA_ERR_TIMEOUT);
            // The assertions run right after the sends, so each mail has already reached its
            // handler before SendEmptySignal returns.
            Assert.Single(received);
            Assert.Equal(CyritiaPrimitiveType.CYRITIA_GET_ADC_CFM, received[0].Primitive);
            unsafe
            {
                var mail = received[0];
                // For an empty mail the error code is the first data byte. The unsafe block is
                // needed to index the fixed Data buffer.
                Assert.Equal((byte)CyritiaErrorType.CYRITIA_ERR_BUSY, mail.Data[0]);
            }
            Assert.Equal(CyritiaErrorType.CYRITIA_ERR_TIMEOUT, Assert.Single(raw).ErrorCode);
            // A mail delivered to a handler is not also put in the queue.
            Assert.Equal(0, open.Cyritia.GetQueuedMailCount());

            open.Cyritia.UninstallMailHandler(handler);
            open.Cyritia.SendEmptySignal(CyritiaPrimitiveType.CYRITIA_GET_ADC_CFM, CyritiaErrorType.CYRITIA_ERR_BUSY);
            Assert.Single(received);
            // Once the ADC handler is uninstalled, the same mail goes to the queue instead, so
            // received still holds one mail and the queue holds one.
            Assert.Equal(1, open.Cyritia.GetQueuedMailCount());
            GC.KeepAlive(rawHandler);
        }

        [Fact]
        public void MailQueue_HoldsMailsWithNoHandlerInOrder()
        {
            using var open = new OpenInstance();
            using var other = new OpenInstance("Fixture B");
            open.Cyritia.SendEmptySignal(CyritiaPrimitiveType.CYRITIA_GET_ADC_CFM, CyritiaErrorType.CYRITIA_ERR_NO_ERROR);
            open.Cyritia.SendEmptySignal(CyritiaPrimitiveType.CYRITIA_GET_DAC_CFM, CyritiaErrorType.CYRITIA_ERR_RANGE);
            open.Cyritia.SendEmptySignal(CyritiaPrimitiveType.CYRITIA_GET_PWM_GENERATOR_CFM, CyritiaErrorType.CYRITIA_ERR_NO_ERROR);
            Assert.Equal(3, open.Cyritia.GetQueuedMailCount());
            // Each instance has its own queue, so the mails sent on open leave other's queue
            // empty.
            Assert.Equal(0, other.Cyritia.GetQueuedMailCount());

            var second = EmptyMail(open.Cyritia.ReadQueuedMail(1));
            Assert.Equal(CyritiaPrimitiveType.CYRITIA_GET_DAC_CFM, second.Primitive);
            Assert.Equal(CyritiaErrorType.CYRITIA_ERR_RANGE, second.ErrorCode);
            // Index 3 is one past the last of the three mails, and reading it returns IntPtr.Zero.
            Assert.Equal(IntPtr.Zero, open.Cyritia.ReadQueuedMail(3));

            // Removing index 0 moves the later mails down by one, so the DAC mail is now at index
            // 0.
            open.Cyritia.RemoveQueuedMail(0);
            Assert.Equal(2, open.Cyritia.GetQueuedMailCount());
            Assert.Equal(CyritiaPrimitiveType.CYRITIA_GET_DAC_CFM, EmptyMail(open.Cyritia.ReadQueuedMail(0)).Primitive);

            open.Cyritia.ClearMailQueue();
            Assert.Equal(0, open.Cyritia.GetQueuedMailCount());
        }

        [Fact]
        public void ErrorHandlers_ReceiveTheTestErrors()
        {
            using var open = new OpenInstance("Fixture A");
            var errors = new List<string>();
            ErrorHandlerDef handler = (instance, errorType, instName, funcName, fileName, lineNo, errMsg) =>
                errors.Add(instance + " " + instName + " " + funcName);
            open.Cyritia.InstallErrorHandler(handler);
            open.Cyritia.DbgMakeError();
            // The instance handler receives the instance number, the instance name and the
            // reporting function. The entry is built as "number name function".
            Assert.Equal(open.Cyritia.InstanceNumber + " Fixture A CyritiaIntf_DbgMakeError", Assert.Single(errors));

            DefaultErrors.Clear();
            open.Cyritia.DbgMakeErrorDefault();
            // DbgMakeErrorDefault goes to the default handler with CYRITIAINTF_ERROR_NONE.
            Assert.StartsWith("CYRITIAINTF_ERROR_NONE CyritiaIntf_DbgMakeErrorDefault", Assert.Single(DefaultErrors));
            GC.KeepAlive(handler);
        }

        [Fact]
        public void LogHandler_TracesEachDeliveredMailWhileTheFlagIsSet()
        {
            using var open = new OpenInstance();
            var log = new List<string>();
            LogHandlerDef handler = (instance, entryType, logStr, color) => log.Add(entryType + " " + logStr);
            open.Cyritia.InstallLogHandler(handler);
            try
            {
                // SetDbgCfg is static, so MailTrace applies to the whole process. The finally
                // block turns it off again, so later tests get no trace entries.
                CYRITIAInstrumentClass.SetDbgCfg(new CyritiaIntf_DbgCfgType { MailTrace = 1 });
                open.Cyritia.SendEmptySignal(CyritiaPrimitiveType.CYRITIA_GET_ADC_CFM, CyritiaErrorType.CYRITIA_ERR_RANGE);
            }
            finally
            {
                CYRITIAInstrumentClass.SetDbgCfg(new CyritiaIntf_DbgCfgType { MailTrace = 0 });
            }
            open.Cyritia.SendEmptySignal(CyritiaPrimitiveType.CYRITIA_GET_ADC_CFM, CyritiaErrorType.CYRITIA_ERR_RANGE);
            // Only the send made while MailTrace was set is logged. The text is the primitive name
            // and then the data byte in hex; "04" is the byte of CYRITIA_ERR_RANGE, as the decode
            // test also shows.
            Assert.Equal("CYRITIAINTF_LOGENTRY_MAILTRACE CYRITIA_GET_ADC_CFM 04", Assert.Single(log));
            GC.KeepAlive(handler);
        }

        [Fact]
        public void Settings_AreKeptPerInstance()
        {
            using var open = new OpenInstance();
            using var other = new OpenInstance("Fixture B");
            open.Cyritia.SetConfiguration(new CyritiaIntf_CfgType { Flags = 0x11 });
            Assert.Equal(0x11u, open.Cyritia.GetConfiguration().Flags);
            // The flags set on open do not reach other, whose Flags remain 0.
            Assert.Equal(0u, other.Cyritia.GetConfiguration().Flags);

            // SetMaxWaitingTime returns the previous value. The first call returns 1000, which was
            // set by Init; the second returns the 2500 just set.
            Assert.Equal(1000u, open.Cyritia.SetMaxWaitingTime(2500));
            Assert.Equal(2500u, open.Cyritia.SetMaxWaitingTime(1000));
        }

        [Fact]
        public void Decode_GivesTheNamesAndTheMailsBytes()
        {
            var text = new StringBuilder(160);
            CYRITIAInstrumentClass.DecodePrimitive(CyritiaPrimitiveType.CYRITIA_GET_RELAYS_CFM, text);
            Assert.Equal("CYRITIA_GET_RELAYS_CFM", text.ToString());
            // Clear returns the same builder, so one buffer is reused for every decode.
            CYRITIAInstrumentClass.DecodeErrorCode(CyritiaErrorType.CYRITIA_ERR_RANGE, text.Clear());
            Assert.Equal("CYRITIA_ERR_RANGE", text.ToString());

            var mail = new CyritiaMailType { Primitive = CyritiaPrimitiveType.CYRITIA_GET_RELAYS_CFM };
            unsafe
            {
                mail.Data[0] = 2;
                mail.Data[1] = (byte)CyritiaErrorType.CYRITIA_ERR_RANGE;
            }
            uint color = 0;
            CYRITIAInstrumentClass.DecodeMail(mail, text.Clear(), ref color);
            // For CYRITIA_GET_RELAYS_CFM the text is the primitive name and then data bytes 0 and
            // 1 in two-digit hex: 2 gives "02" and RANGE gives "04".
            Assert.Equal("CYRITIA_GET_RELAYS_CFM 02 04", text.ToString());
            Assert.Equal(0x0000FFu, color);

            // A value that is not a member of the enum decodes as "0x" followed by four hex
            // digits.
            CYRITIAInstrumentClass.DecodePrimitive((CyritiaPrimitiveType)0x1234, text.Clear());
            Assert.Equal("0x1234", text.ToString());
        }

        [Fact]
        public void Fwu_OffersTheFilesVersionUntilAResetRunsIt()
        {
            using var open = new OpenInstance();
            string app = Path.GetTempFileName();
            // The first two bytes, 0x05 and then 0x03, read as a little-endian ushort give the
            // expected new version 0x0305. The third byte is not checked.
            File.WriteAllBytes(app, new byte[] { 0x05, 0x03, 0xAA });
            ushort curVer = 0, newVer = 0;
            ushort running = open.Cyritia.GetVersion_Blocking(CyritiaFirmwareType.CYRITIA_FIRMWARE_TARGET).VersionInfo.VersionNo;
            // Before StartFwu nothing is pending, so CheckFwu returns false.
            Assert.False(open.Cyritia.CheckFwu(ref curVer, ref newVer));

            open.Cyritia.StartFwu(app);
            // The file is deleted before CheckFwu, so StartFwu must already have read its version.
            File.Delete(app);
            Assert.True(open.Cyritia.CheckFwu(ref curVer, ref newVer));
            Assert.Equal(running, curVer);
            Assert.Equal(0x0305, newVer);

            // After the reset nothing is pending any more, and the target reports the file's
            // version 0x0305 as running.
            open.Cyritia.SendResetReq();
            Assert.False(open.Cyritia.CheckFwu(ref curVer, ref newVer));
            Assert.Equal(0x0305, open.Cyritia.GetVersion_Blocking(CyritiaFirmwareType.CYRITIA_FIRMWARE_TARGET).VersionInfo.VersionNo);
        }

        [Fact]
        public void Fwu_ReportsAFileThatCannotBeRead()
        {
            using var open = new OpenInstance();
            var errors = new List<string>();
            ErrorHandlerDef handler = (instance, errorType, instName, funcName, fileName, lineNo, errMsg) => errors.Add(errMsg);
            open.Cyritia.InstallErrorHandler(handler);
            string missing = Path.Combine(Path.GetTempPath(), "no-such-app.bin");
            open.Cyritia.StartFwu(missing);
            // A file that cannot be read is reported through the instance error handler, and the
            // message contains its path. No update is then pending.
            Assert.Contains(missing, Assert.Single(errors));
            ushort curVer = 0, newVer = 0;
            Assert.False(open.Cyritia.CheckFwu(ref curVer, ref newVer));
            GC.KeepAlive(handler);
        }

        [Fact]
        public void DbgTestFuncCalls_ReturnTheirValuesAndAreReported()
        {
            // No Init is called; the debug test calls work on an instance that was never opened.
            var cyritia = new CYRITIAInstrumentClass();
            cyritia.DbgTestFuncCall0();
            Assert.Equal(-100, cyritia.DbgTestFuncCall8(-100));
            Assert.Equal(0xBEEF, cyritia.DbgTestFuncCall16(0xBEEF));
            Assert.Equal(0xDEADBEEFu, cyritia.DbgTestFuncCall32(0xDEADBEEF));
            var data = new CyritiaIntf_DbgDataType();
            cyritia.DbgGetIntfTestData1(ref data);
            // Each call returns its argument, and DbgGetIntfTestData1 gives the values passed. The
            // 8-bit value -100 reads back as the byte unchecked((byte)-100), which is 156.
            Assert.Equal(unchecked((byte)-100), data.Rsuint8);
            Assert.Equal(0xBEEF, data.Rsuint16);
            Assert.Equal(0xDEADBEEFu, data.Rsuint32);
            Assert.True(data.Rsbool);
        }
    }
}
