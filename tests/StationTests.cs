/*
 * Tests for CYRITIAInstrumentClass that run each station command both ways: as a blocking call and
 * as a Send request whose confirm mail is caught through an OpenInstance. Each test builds its own
 * OpenInstance and disposes it when the test ends. Readings are seeded first with
 * SendCyritiaSetSimCfg for one request and selector, and the tests expect other selectors to read
 * 0. Settings are written in one form and read back in the other, so a setter and its getter are
 * checked against each other. The closing tests cover range errors, version checks at init, reset
 * to power-on state and how the mask layouts pack bits.
 */
using System;
using System.Text;
using ALVOVIK.CYRITIAInstrument;
using Xunit;
using static ALVOVIK.CYRITIAInstrument.CyritiaAdcCfgType;
using static ALVOVIK.CYRITIAInstrument.CyritiaAudioInputType;
using static ALVOVIK.CYRITIAInstrument.CyritiaCurrentRangeType;
using static ALVOVIK.CYRITIAInstrument.CyritiaDacChannelType;
using static ALVOVIK.CYRITIAInstrument.CyritiaErrorType;
using static ALVOVIK.CYRITIAInstrument.CyritiaFirmwareType;
using static ALVOVIK.CYRITIAInstrument.CyritiaFixtureControlMaskType;
using static ALVOVIK.CYRITIAInstrument.CyritiaFixtureControlNoType;
using static ALVOVIK.CYRITIAInstrument.CyritiaFrontLedMaskType;
using static ALVOVIK.CYRITIAInstrument.CyritiaFrontLedNoType;
using static ALVOVIK.CYRITIAInstrument.CyritiaInputMaskType;
using static ALVOVIK.CYRITIAInstrument.CyritiaInputMonitorSourceType;
using static ALVOVIK.CYRITIAInstrument.CyritiaInterruptNoType;
using static ALVOVIK.CYRITIAInstrument.CyritiaOutputMaskType;
using static ALVOVIK.CYRITIAInstrument.CyritiaOutputNoType;
using static ALVOVIK.CYRITIAInstrument.CyritiaPrimitiveType;
using static ALVOVIK.CYRITIAInstrument.CyritiaPulseDestinationType;
using static ALVOVIK.CYRITIAInstrument.CyritiaPulseModeType;
using static ALVOVIK.CYRITIAInstrument.CyritiaRelayMaskType;
using static ALVOVIK.CYRITIAInstrument.CyritiaRelayNoType;
using static ALVOVIK.CYRITIAInstrument.CyritiaStateChangeType;
using static ALVOVIK.CYRITIAInstrument.CyritiaUutSercomControlType;

namespace ALVOVIK.CYRITIAInstrument.Tests
{
    public class StationTests
    {
        /// <summary>
        /// The primitive of the indication that SendResetReq mails. It is kept as a cast constant
        /// so the reset test can wait for it and compare it by value.
        /// </summary>
        const CyritiaPrimitiveType ResetInd = (CyritiaPrimitiveType)0x5000;

        // Asserts that the confirm's ErrorCode is CYRITIA_ERR_NO_ERROR and returns the confirm.
        static T Ok<T>(T cfm) where T : struct
        {
            // Reads the public field named ErrorCode by reflection, so Ok works for every confirm
            // struct type. A type without that field makes GetField return null, and the test then
            // fails with an exception, not an assertion.
            object errorCode = typeof(T).GetField("ErrorCode").GetValue(cfm);
            // Converts the boxed field to a byte before casting to CyritiaErrorType. This works
            // whether ErrorCode is declared as the enum or as a byte, as long as the value fits in
            // a byte.
            Assert.Equal(CYRITIA_ERR_NO_ERROR, (CyritiaErrorType)Convert.ToByte(errorCode));
            return cfm;
        }

        // The confirm mail of a Send form, asserted free of error.
        static T Mail<T>(OpenInstance open, CyritiaPrimitiveType confirm, Action send) where T : struct
        {
            // Hands the send action and the expected confirm primitive to open.Mail, then passes
            // the struct it returns through Ok. A confirm with an error fails the test here.
            return Ok(open.Mail<T>(confirm, send));
        }

        // The ASCII text of a 16-byte fixed buffer, up to its first 0.
        static unsafe string Ascii(byte* text)
        {
            // The count is capped at 16, so a buffer with no 0 byte yields all 16 characters and
            // never reads past the field.
            int count = 0;
            while (count < 16 && text[count] != 0)
            {
                count++;
            }
            // With count 0, when the first byte is 0, the result is the empty string.
            return Encoding.ASCII.GetString(text, count);
        }

        /// <summary>
        /// The firmware version reported for the target, asserted error-free. Init needs this
        /// value, so tests call it before initializing.
        /// </summary>
        static ushort TargetVersion(CYRITIAInstrumentClass c)
        {
            return Ok(c.GetVersion_Blocking(CYRITIA_FIRMWARE_TARGET)).VersionInfo.VersionNo;
        }

        // ---- Start-up and identity ----

        [Fact]
        public void Init_MarksTheStationInitializedInGetStatus()
        {
            // The using declaration disposes the instance when the method returns, even if an
            // assertion throws.
            using var open = new OpenInstance();
            var c = open.Cyritia;
            // Init is given the version the target reports, which is the value the init test below
            // shows is accepted.
            ushort version = TargetVersion(c);
            Mail<CyritiaInitCfmType>(open, CYRITIA_INIT_CFM, () => c.SendInitReq(version));
            // Status.Initialized reads 1 only after the init confirm has arrived, because Mail
            // waits for that confirm first.
            Assert.Equal(1, Mail<CyritiaGetStatusCfmType>(open, CYRITIA_GET_STATUS_CFM, () => c.SendGetStatusReq()).Status.Initialized);
        }

        [Fact]
        public unsafe void SendResetReq_SendsTheResetIndicationWithTheInstanceNumber()
        {
            using var open = new OpenInstance();
            // open.Mail waits for the reset indication itself, since this request has no confirm
            // type of its own.
            var mail = open.Mail<CyritiaMailType>(ResetInd, () => open.Cyritia.SendResetReq());
            Assert.Equal(ResetInd, mail.Primitive);
            // The first data byte of the indication carries the instance number of the class that
            // sent the reset.
            Assert.Equal(open.Cyritia.InstanceNumber, mail.Data[0]);
        }

        [Fact]
        public unsafe void GetVersionAndGetFirmwareInfo_NameTheRunningFirmwareAndTheLibrary()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            // Both forms of each query are checked: blocking and mailed for firmware info, and the
            // blocking target version against the mailed library version.
            var target = Ok(c.GetVersion_Blocking(CYRITIA_FIRMWARE_TARGET));
            var dll = Mail<CyritiaGetVersionCfmType>(open, CYRITIA_GET_VERSION_CFM, () => c.SendGetVersionReq(CYRITIA_FIRMWARE_DLL));
            var info = Ok(c.GetFirmwareInfo_Blocking());
            var infoMail = Mail<CyritiaGetFirmwareInfoCfmType>(open, CYRITIA_GET_FIRMWARE_INFO_CFM, () => c.SendGetFirmwareInfoReq());

            ushort v = target.VersionInfo.VersionNo;
            // The high byte is the major number and the low byte the minor number, padded to two
            // digits. For example, 0x0103 gives 1 and 3, which formats as "1.03".
            string text = $"{v >> 8}.{v & 0xFF:D2}";
            Assert.Equal(text, Ascii(target.VersionInfo.VersionStr.Text));
            // The mailed DLL version must equal what GetDllVersion returns locally, so both paths
            // report the same library number.
            Assert.Equal(c.GetDllVersion(), dll.VersionInfo.VersionNo);
            // The firmware info label is the same version text with a leading "V", e.g. "V1.03",
            // in both the blocking and the mailed form.
            Assert.Equal("V" + text, Ascii(info.VersionLabel.Text));
            Assert.Equal("V" + text, Ascii(infoMail.VersionLabel.Text));
        }

        // ---- ADC ----

        [Fact]
        public void GetAdc_ReturnsTheReadingOfItsConfigAndSetAdc0RouteIsTaken()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            var cfg = CYRITIA_ADCCFG_RANGE12V0_SE1;
            // Seeds the simulated ADC reading of 123456 for this one configuration only. The
            // selector is passed as its short value.
            c.SendCyritiaSetSimCfg(CYRITIA_GET_ADC_REQ, (short)cfg, 123456);

            Assert.Equal(123456, Ok(c.GetAdc_Blocking(cfg)).Value);
            Assert.Equal(123456, Mail<CyritiaGetAdcCfmType>(open, CYRITIA_GET_ADC_CFM, () => c.SendGetAdcReq(cfg)).Value);
            // A configuration that was never seeded reads 0, which shows the seeded value is tied
            // to its selector.
            Assert.Equal(0, c.GetAdc_Blocking(CYRITIA_ADCCFG_RANGE12V0_SE0).Value);

            // Only the confirm is checked for the ADC0 route. Nothing reads the route back, so
            // either value just has to be accepted.
            Ok(c.SetAdc0Route_Blocking(true));
            Mail<CyritiaSetAdc0RouteCfmType>(open, CYRITIA_SET_ADC0_ROUTE_CFM, () => c.SendSetAdc0RouteReq(false));
        }

        // ---- Audio measurement ----

        [Fact]
        public void GetAudiolvlAndGetDistortion_ReturnTheReadingOfTheirInput()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            var input = CYRITIA_AUDIO_INPUT_1;
            var rms = CyritiaAudioLvlMeasureModeType.CYRITIA_AUDIOLVLMESS_MODE_RMS;
            var thd = CyritiaDistortionMeasureModeType.CYRITIA_DISTORTIONMESS_MODE_THD;
            // The level and the distortion are seeded separately for the same input, with a
            // negative level to show that signed values pass through.
            c.SendCyritiaSetSimCfg(CYRITIA_GET_AUDIOLVL_REQ, (short)input, -73210);
            c.SendCyritiaSetSimCfg(CYRITIA_GET_DISTORTION_REQ, (short)input, 1234);

            // The measure count 3 and the RMS mode are passed through unchanged. The result
            // depends only on the seeded input.
            Assert.Equal(-73210, Ok(c.GetAudiolvl_Blocking(input, 3, rms)).Value);
            Assert.Equal(-73210, Mail<CyritiaGetAudiolvlCfmType>(open, CYRITIA_GET_AUDIOLVL_CFM, () => c.SendGetAudiolvlReq(input, 3, rms)).Value);
            // Input 0 and the differential input were never seeded, so they read 0 for level and
            // distortion.
            Assert.Equal(0, c.GetAudiolvl_Blocking(CYRITIA_AUDIO_INPUT_0, 3, rms).Value);

            Assert.Equal(1234, Ok(c.GetDistortion_Blocking(input, 0, thd)).Distortion);
            Assert.Equal(1234, Mail<CyritiaGetDistortionCfmType>(open, CYRITIA_GET_DISTORTION_CFM, () => c.SendGetDistortionReq(input, 0, thd)).Distortion);
            Assert.Equal(0, c.GetDistortion_Blocking(CYRITIA_AUDIO_INPUT_DIFF, 0, thd).Distortion);
        }

        // ---- Signal sources ----

        [Fact]
        public void SignalSources_KeepTheDacAndPwmSettingsAndTakeTheAudioGenerator()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            var ch0 = CYRITIA_DAC_CHANNEL_0;
            var ch1 = CYRITIA_DAC_CHANNEL_1;

            // Channel 1 is written with the blocking call and read by mail, and channel 0 the
            // other way round. A mix-up between the two forms or the two channels fails one of the
            // reads.
            Ok(c.SetDac_Blocking(ch1, -2500));
            Assert.Equal(-2500, Mail<CyritiaGetDacCfmType>(open, CYRITIA_GET_DAC_CFM, () => c.SendGetDacReq(ch1)).Value);
            Mail<CyritiaSetDacCfmType>(open, CYRITIA_SET_DAC_CFM, () => c.SendSetDacReq(ch0, 1800));
            Assert.Equal(1800, Ok(c.GetDac_Blocking(ch0)).Value);

            // The audio generator has no getter, so only the confirm is checked, once to start
            // channel A and once to switch it off.
            Ok(c.SetAudioGenerator_Blocking(CyritiaAudioGenChannelType.CYRITIA_AUDIOGEN_CHANNEL_A, 1000, 150));
            Mail<CyritiaSetAudioGeneratorCfmType>(open, CYRITIA_SET_AUDIO_GENERATOR_CFM,
                () => c.SendSetAudioGeneratorReq(CyritiaAudioGenChannelType.CYRITIA_AUDIOGEN_OFF, 0, 0));

            Ok(c.SetPwmGenerator_Blocking(40, 2000));
            var pwm = Mail<CyritiaGetPwmGeneratorCfmType>(open, CYRITIA_GET_PWM_GENERATOR_CFM, () => c.SendGetPwmGeneratorReq());
            // The tuple compares ratio 40 and frequency 2000 at once. 2000u matches the
            // frequency's unsigned type, so the tuple types line up.
            Assert.Equal((40, 2000u), (pwm.Ratio, pwm.Frequency));
        }

        // ---- Interrupt inputs ----

        [Fact]
        public void InterruptInputs_ReturnTheirReadingsAndTakeTheSenseMode()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            var front0 = CYRITIA_INTERRUPT_NO_FRONT_CONTROL_0;
            // One interrupt input is seeded active, and the whole input set is seeded with the
            // pattern 0xA5 under selector 0.
            c.SendCyritiaSetSimCfg(CYRITIA_GET_INTERRUPT_INPUT_REQ, (short)front0, 1);
            c.SendCyritiaSetSimCfg(CYRITIA_GET_INTERRUPT_INPUTS_REQ, 0, 0xA5);

            Assert.Equal(1, Ok(c.GetInterruptInput_Blocking(front0)).Active);
            Assert.Equal(1, Mail<CyritiaGetInterruptInputCfmType>(open, CYRITIA_GET_INTERRUPT_INPUT_CFM, () => c.SendGetInterruptInputReq(front0)).Active);
            Assert.Equal(0, c.GetInterruptInput_Blocking(CYRITIA_INTERRUPT_NO_1).Active);

            // Byte casts make the mask-typed Values comparable with the integer literals.
            Assert.Equal(0xA5, (byte)Ok(c.GetInterruptInputs_Blocking(CyritiaInterruptMaskType.CYRITIA_INTERRUPT_MASK_ALL)).Values);
            // The mailed query asks only for the low four bits, so 0xA5 masked with 0x0F gives
            // 0x05. This shows the mask is applied to the reading.
            Assert.Equal(0x05, (byte)Mail<CyritiaGetInterruptInputsCfmType>(open, CYRITIA_GET_INTERRUPT_INPUTS_CFM,
                () => c.SendGetInterruptInputsReq((CyritiaInterruptMaskType)0x0F)).Values);

            // The sense mode is set once over a range of inputs, from input 0 to input 3, and once
            // for the micro switch alone. Only the confirms are checked, since sense mode has no
            // getter.
            Ok(c.CyritiaSetInterruptSense_Blocking(CyritiaInterruptSenseModeType.CYRITIA_INT_SENSEMODE_FALLING,
                CYRITIA_INTERRUPT_NO_0, CYRITIA_INTERRUPT_NO_3, 1));
            Mail<CyritiaSetInterruptSenseCfmType>(open, CYRITIA_SET_INTERRUPT_SENSE_CFM, () => c.SendCyritiaSetInterruptSense(
                CYRITIA_INTERRUPT_NO_MICRO_SW, CyritiaInterruptSenseModeType.CYRITIA_INT_SENSEMODE_RISING, 0));
        }

        // ---- RF switch ----

        [Fact]
        public void RfSwitch_KeepsItsSetting()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            // The setting 0xBEEF is written with its second argument as 1 and read back by mail.
            // 0x1234 is then written by mail with false and read back blocking.
            Ok(c.SetRfSwitch_Blocking(0xBEEF, 1));
            Assert.Equal(0xBEEF, Mail<CyritiaGetRfSwitchCfmType>(open, CYRITIA_GET_RF_SWITCH_CFM, () => c.SendGetRfSwitchReq()).Setting);
            Mail<CyritiaSetRfSwitchCfmType>(open, CYRITIA_SET_RF_SWITCH_CFM, () => c.SendSetRfSwitchReq(0x1234, false));
            Assert.Equal(0x1234, Ok(c.GetRfSwitch_Blocking()).Setting);
        }

        // ---- Relays ----

        [Fact]
        public void Relays_KeepTheirStatesSingleAndByMask()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            Ok(c.SetRelay_Blocking(CYRITIA_RELAYNO_6, true));
            Assert.Equal(1, Mail<CyritiaGetRelayCfmType>(open, CYRITIA_GET_RELAY_CFM, () => c.SendGetRelayReq(CYRITIA_RELAYNO_6)).Active);
            Mail<CyritiaSetRelayCfmType>(open, CYRITIA_SET_RELAY_CFM, () => c.SendSetRelayReq(CYRITIA_RELAYNO_2, true));
            // GetRelay_Blocking takes a plain number here, so 2 reads the relay that
            // SendSetRelayReq switched on as relay 2.
            Assert.Equal(1, Ok(c.GetRelay_Blocking(2)).Active);
            Assert.Equal(0, c.GetRelay_Blocking(3).Active);

            // Relays 4 to 7: 4 and 6 on, 5 and 7 off; relay 2 is outside the mask.
            Ok(c.SetRelays_Blocking((CyritiaRelayNoType)0xF0, (CyritiaRelayNoType)0x50));
            Assert.Equal(0x54, (byte)Mail<CyritiaGetRelaysCfmType>(open, CYRITIA_GET_RELAYS_CFM,
                () => c.SendGetRelaysReq(CYRITIA_RELAYMASK_ALL)).Values);
            // Clearing relays 2 and 4 by mask leaves only relay 6 on, so a full read returns 0x40.
            Mail<CyritiaSetRelaysCfmType>(open, CYRITIA_SET_RELAYS_CFM,
                () => c.SendSetRelaysReq(CYRITIA_RELAYMASK_2 | CYRITIA_RELAYMASK_4, 0));
            Assert.Equal(0x40, (byte)Ok(c.GetRelays_Blocking((CyritiaRelayNoType)0xFF)).Values);
        }

        // ---- Digital outputs ----

        [Fact]
        public void Outputs_KeepTheirModesSingleAndByMask()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            var sink2 = CYRITIA_OUTPUTNO_SINK_2;
            var source1 = CYRITIA_OUTPUTNO_SOURCE_1;

            Ok(c.SetOutput_Blocking(sink2, CYRITIA_PULSEMODE_FLASH_SLOW));
            // A flashing pulse mode set on a single output reads back as that mode, not just as
            // on.
            Assert.Equal(CYRITIA_PULSEMODE_FLASH_SLOW, Mail<CyritiaGetOutputCfmType>(open, CYRITIA_GET_OUTPUT_CFM, () => c.SendGetOutputReq(sink2)).State);
            // A true on/off request reads back as CYRITIA_PULSEMODE_ON.
            Mail<CyritiaSetOutputCfmType>(open, CYRITIA_SET_OUTPUT_CFM, () => c.SendSetOutputReq(source1, true));
            Assert.Equal(CYRITIA_PULSEMODE_ON, Ok(c.GetOutput_Blocking(source1)).State);

            // Sources 0 and 7 on, source 1 off; the flashing sink 2 is outside the mask.
            Ok(c.SetOutputs_Blocking(CYRITIA_OUTPUTMASK_ALL_SOURCE, (CyritiaOutputNoType)0x81));
            // Sources take the low byte and sinks the high byte, so sources 0x81 plus sink 2 at
            // 0x0400 read back as 0x0481. Source 1, switched on before, is cleared because it lies
            // inside the source mask.
            Assert.Equal(0x0481, (ushort)Mail<CyritiaGetOutputsCfmType>(open, CYRITIA_GET_OUTPUTS_CFM,
                () => c.SendGetOutputsReq(CYRITIA_OUTPUTMASK_ALL)).Values);
        }

        // ---- Digital inputs and their monitor ----

        [Fact]
        public void Inputs_ReturnTheirReadingsAndTheMonitorKeepsItsSettings()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            var input6 = CyritiaInputNoType.CYRITIA_INPUTNO_6;
            // Input 6 is seeded active, and the full input set is seeded with 0x3C, which is bits
            // 2 to 5.
            c.SendCyritiaSetSimCfg(CYRITIA_GET_INPUT_REQ, (short)input6, 1);
            c.SendCyritiaSetSimCfg(CYRITIA_GET_INPUTS_REQ, 0, 0x3C);

            Assert.Equal(1, Ok(c.GetInput_Blocking(input6)).Active);
            Assert.Equal(1, Mail<CyritiaGetInputCfmType>(open, CYRITIA_GET_INPUT_CFM, () => c.SendGetInputReq(input6)).Active);
            Assert.Equal(0, c.GetInput_Blocking(CyritiaInputNoType.CYRITIA_INPUTNO_5).Active);
            Assert.Equal(0x3C, (byte)Ok(c.GetInputs_Blocking(CYRITIA_INPUTMASK_ALL)).Values);
            // Of the requested inputs 2 and 7, only bit 2 is set in 0x3C, so the result equals
            // CYRITIA_INPUTMASK_2 alone.
            Assert.Equal(CYRITIA_INPUTMASK_2, Mail<CyritiaGetInputsCfmType>(open, CYRITIA_GET_INPUTS_CFM,
                () => c.SendGetInputsReq(CYRITIA_INPUTMASK_2 | CYRITIA_INPUTMASK_7)).Values);

            var sense1 = CYRITIA_MONITORSRC_SENSE_1;
            var digin3 = CYRITIA_MONITORSRC_DIGIN_3;
            // The monitor of sense input 1 is set to report both edges, active low, with debounce
            // 25. The active-low flag comes back as 1, not true.
            Ok(c.SetInputMonitor_Blocking(sense1, CYRITIA_STATE_CHANGE_BOTH, true, 25));
            var monitor = Mail<CyritiaGetInputMonitorCfmType>(open, CYRITIA_GET_INPUT_MONITOR_CFM, () => c.SendGetInputMonitorReq(sense1));
            Assert.Equal((CYRITIA_STATE_CHANGE_BOTH, 1, 25), (monitor.StateChangeMode, monitor.ActiveLow, monitor.DebounceTime));

            // A second source is set with other values, so reading it back also shows each monitor
            // source keeps its own settings.
            Mail<CyritiaSetInputMonitorCfmType>(open, CYRITIA_SET_INPUT_MONITOR_CFM,
                () => c.SendSetInputMonitorReq(digin3, CYRITIA_STATE_CHANGE_ACTIVATED, false, 7));
            monitor = Ok(c.GetInputMonitor_Blocking(digin3));
            Assert.Equal((CYRITIA_STATE_CHANGE_ACTIVATED, 0, 7), (monitor.StateChangeMode, monitor.ActiveLow, monitor.DebounceTime));
        }

        // ---- Magnet clamp and air valve ----

        [Fact]
        public void MagnetAndAirvalve_KeepTheirStates()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            // Only the first flag is read back as Active. The second argument is passed but not
            // checked.
            Ok(c.SetMagnet_Blocking(true, false));
            Assert.Equal(1, Mail<CyritiaGetMagnetCfmType>(open, CYRITIA_GET_MAGNET_CFM, () => c.SendGetMagnetReq()).Active);
            Mail<CyritiaSetMagnetCfmType>(open, CYRITIA_SET_MAGNET_CFM, () => c.SendSetMagnetReq(false, true));
            Assert.Equal(0, Ok(c.GetMagnet_Blocking()).Active);

            // The air valve is switched on by mail and read back blocking, then switched off
            // blocking and read back by mail.
            Mail<CyritiaSetAirvalveCfmType>(open, CYRITIA_SET_AIRVALVE_CFM, () => c.SendSetAirvalveReq(true));
            Assert.Equal(1, Ok(c.GetAirvalve_Blocking()).Active);
            Ok(c.SetAirvalve_Blocking(false));
            Assert.Equal(0, Mail<CyritiaGetAirvalveCfmType>(open, CYRITIA_GET_AIRVALVE_CFM, () => c.SendGetAirvalveReq()).Active);
        }

        // ---- Front LEDs (LED n is mask bit 1 + n) ----

        [Fact]
        public void FrontLeds_KeepTheirStatesSingleAndByMask()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            var led0 = CYRITIA_FRONT_LEDNO_0;
            var led2 = CYRITIA_FRONT_LEDNO_2;
            // LED 2 sits at mask bit 3, so 0x08.
            Ok(c.SetFrontLed_Blocking(led2, true));
            Assert.Equal(1, Mail<CyritiaGetFrontLedCfmType>(open, CYRITIA_GET_FRONT_LED_CFM, () => c.SendGetFrontLedReq(led2)).Active);
            Mail<CyritiaSetFrontLedCfmType>(open, CYRITIA_SET_FRONT_LED_CFM, () => c.SendSetFrontLedReq(led0, true));
            Assert.Equal(1, Ok(c.GetFrontLed_Blocking(led0)).Active);

            var all = CYRITIA_FRONT_LEDMASK_ALL;
            var mask0 = CYRITIA_FRONT_LEDMASK_0;
            // LED 2 at bit 3 and LED 0 at bit 1 give 0x08 + 0x02 = 0x0A.
            Assert.Equal(0x0A, Ok(c.GetFrontLeds_Blocking(all)).State);
            // Writing the full mask with only LED 1 on switches every other LED off, leaving bit
            // 2, which is 0x04.
            Ok(c.SetFrontLeds_Blocking(all, CYRITIA_FRONT_LEDMASK_1));
            Assert.Equal(0x04, Mail<CyritiaGetFrontLedsCfmType>(open, CYRITIA_GET_FRONT_LEDS_CFM, () => c.SendGetFrontLedsReq(all)).State);
            // A write limited to LED 0 leaves LED 1 as it was, so 0x04 + 0x02 = 0x06.
            Mail<CyritiaSetFrontLedsCfmType>(open, CYRITIA_SET_FRONT_LEDS_CFM, () => c.SendSetFrontLedsReq(mask0, mask0));
            Assert.Equal(0x06, c.GetFrontLeds_Blocking(all).State);
        }

        // ---- Fixture controls (control n is mask bit 4 + n) ----

        [Fact]
        public void FixtureControls_KeepTheirStatesSingleAndByMask()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            var no1 = CYRITIA_FIXTURE_CONTROLNO_1;
            var no3 = CYRITIA_FIXTURE_CONTROLNO_3;
            // Control 3 sits at mask bit 7 (0x80) and control 1 at bit 5 (0x20). Control 2 is
            // never set, so it reads 0.
            Ok(c.SetFixtureControl_Blocking(no3, true));
            Assert.Equal(1, Mail<CyritiaGetFixtureControlCfmType>(open, CYRITIA_GET_FIXTURE_CONTROL_CFM, () => c.SendGetFixtureControlReq(no3)).Active);
            Mail<CyritiaSetFixtureControlCfmType>(open, CYRITIA_SET_FIXTURE_CONTROL_CFM, () => c.SendSetFixtureControlReq(no1, true));
            Assert.Equal(1, Ok(c.GetFixtureControl_Blocking(no1)).Active);
            Assert.Equal(0, c.GetFixtureControl_Blocking(CYRITIA_FIXTURE_CONTROLNO_2).Active);

            var all = CYRITIA_FIXTURE_CONTROL_MASK_ALL;
            var mask0 = CYRITIA_FIXTURE_CONTROL_MASK_0;
            var mask2 = CYRITIA_FIXTURE_CONTROL_MASK_2;
            // Controls 1 and 3 together read 0x20 + 0x80 = 0xA0.
            Assert.Equal(0xA0, (byte)Ok(c.GetFixtureControls_Blocking(all)).State);
            // Writing the full mask with only control 0 on clears controls 1 and 3.
            Ok(c.SetFixtureControls_Blocking(all, mask0));
            Assert.Equal(mask0, Mail<CyritiaGetFixtureControlsCfmType>(open, CYRITIA_GET_FIXTURE_CONTROLS_CFM, () => c.SendGetFixtureControlsReq(all)).State);
            // A write limited to control 2 keeps control 0, so the read is the OR of both masks.
            Mail<CyritiaSetFixtureControlsCfmType>(open, CYRITIA_SET_FIXTURE_CONTROLS_CFM, () => c.SendSetFixtureControlsReq(mask2, mask2));
            Assert.Equal(mask0 | mask2, c.GetFixtureControls_Blocking(all).State);
        }

        // ---- USB relays and the UUT serial link ----

        [Fact]
        public void UsbControlAndUutSercom_KeepTheirSettings()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            var ccb = CyritiaUsbControlNoType.CYRITIA_USB_CONTROL_CCB;
            var scb = CyritiaUsbControlNoType.CYRITIA_USB_CONTROL_SCB;
            // The USB control stores a pulse mode, but its Active field is a byte, so the expected
            // mode is cast to byte for the comparison.
            Ok(c.SetUsbControl_Blocking(ccb, CYRITIA_PULSEMODE_FLASH_QUICK));
            Assert.Equal((byte)CYRITIA_PULSEMODE_FLASH_QUICK, Mail<CyritiaGetUsbControlCfmType>(open, CYRITIA_GET_USB_CONTROL_CFM, () => c.SendGetUsbControlReq(ccb)).Active);
            // A true request on the second USB control reads back as the numeric value of
            // CYRITIA_PULSEMODE_ON.
            Mail<CyritiaSetUsbControlCfmType>(open, CYRITIA_SET_USB_CONTROL_CFM, () => c.SendSetUsbControlReq(scb, true));
            Assert.Equal((byte)CYRITIA_PULSEMODE_ON, Ok(c.GetUsbControl_Blocking(scb)).Active);

            var bootmode = CYRITIA_UUT_SERCOM_BOOTMODE;
            var normal = CYRITIA_UUT_SERCOM_NORMAL;
            // The serial mode is switched to boot mode and back to normal, each time through the
            // other form of the getter.
            Ok(c.SetUutSercom_Blocking(bootmode));
            Assert.Equal(bootmode, Mail<CyritiaGetUutSercomCfmType>(open, CYRITIA_GET_UUT_SERCOM_CFM, () => c.SendGetUutSercomReq()).Mode);
            Mail<CyritiaSetUutSercomCfmType>(open, CYRITIA_SET_UUT_SERCOM_CFM, () => c.SendSetUutSercomReq(normal));
            Assert.Equal(normal, Ok(c.GetUutSercom_Blocking()).Mode);
        }

        // ---- Power supply ----

        [Fact]
        public void PowerSupply_KeepsSwitchSelectionAndVoltage()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            // Switch and selection are each set both ways, so the on state and the off state are
            // read back through opposite forms.
            Ok(c.SetPsuSwitch_Blocking(true));
            Assert.Equal(1, Mail<CyritiaGetPsuSwitchCfmType>(open, CYRITIA_GET_PSU_SWITCH_CFM, () => c.SendGetPsuSwitchReq()).SupplyOn);
            Mail<CyritiaSetPsuSwitchCfmType>(open, CYRITIA_SET_PSU_SWITCH_CFM, () => c.SendSetPsuSwitchReq(false));
            Assert.Equal(0, Ok(c.GetPsuSwitch_Blocking()).SupplyOn);

            Mail<CyritiaSetPsuSelectionCfmType>(open, CYRITIA_SET_PSU_SELECTION_CFM, () => c.SendSetPsuSelectionReq(true));
            Assert.Equal(1, Ok(c.GetPsuSelection_Blocking()).Internal);
            Ok(c.SetPsuSelection_Blocking(false));
            Assert.Equal(0, Mail<CyritiaGetPsuSelectionCfmType>(open, CYRITIA_GET_PSU_SELECTION_CFM, () => c.SendGetPsuSelectionReq()).Internal);

            // Seeds the measured output voltage of 12480. It is kept apart from the set voltage,
            // so one confirm can carry both.
            c.SendCyritiaSetSimCfg(CYRITIA_GET_PSU_VOLTAGE_REQ, 0, 12480);
            Ok(c.SetPsuVoltage_Blocking(12500));
            var voltage = Mail<CyritiaGetPsuVoltageCfmType>(open, CYRITIA_GET_PSU_VOLTAGE_CFM, () => c.SendGetPsuVoltageReq());
            // Voltage_Set echoes the 12500 that was set, while Voltage_Out is the seeded 12480.
            Assert.Equal((12500, 12480), (voltage.Voltage_Set, voltage.Voltage_Out));
            Mail<CyritiaSetPsuVoltageCfmType>(open, CYRITIA_SET_PSU_VOLTAGE_CFM, () => c.SendSetPsuVoltageReq(3300));
            Assert.Equal(3300, Ok(c.GetPsuVoltage_Blocking()).Voltage_Set);
        }

        [Fact]
        public void PowerSupply_ReportsCurrentsAndResetsItsCurrentLimit()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            var t1000 = CyritiaPeakCurrentMeasureTimeType.CYRITIA_PEAK_CURRENT_MESSTIME_1000MS;
            var range20 = CYRITIA_PEAK_CURRENT_RANGE_20MA;
            // The present and average currents are seeded under selector 0. The peak current is
            // seeded only for the 1000 ms measure time.
            c.SendCyritiaSetSimCfg(CYRITIA_GET_PSU_CURRENT_REQ, 0, 612);
            c.SendCyritiaSetSimCfg(CYRITIA_GET_PSU_AVG_CURRENT_REQ, 0, 18);
            c.SendCyritiaSetSimCfg(CYRITIA_GET_PSU_PEAK_CURRENT_REQ, (short)t1000, 1500);

            // The limit 750 is set in the 1000 mA peak range, and the reading 612 comes from the
            // seed, not from the limit.
            Ok(c.SetPsuCurrent_Blocking(750, CYRITIA_PEAK_CURRENT_RANGE_1000MA));
            var current = Mail<CyritiaGetPsuCurrentCfmType>(open, CYRITIA_GET_PSU_CURRENT_CFM, () => c.SendGetPsuCurrentReq());
            Assert.Equal((750, 612), (current.Current_Set, current.Current));
            // The later limit of 20 in the 20 mA range is what the average-current confirms report
            // as Range and Current_Set.
            Mail<CyritiaSetPsuCurrentCfmType>(open, CYRITIA_SET_PSU_CURRENT_CFM, () => c.SendSetPsuCurrentReq(20, range20));
            Assert.Equal(20, Ok(c.GetPsuCurrent_Blocking()).Current_Set);

            // The sample count 4 is the same in both forms. Current is the seeded average of 18.
            var average = Ok(c.GetPsuAvgCurrent_Blocking(4));
            var averageMail = Mail<CyritiaGetPsuAvgCurrentCfmType>(open, CYRITIA_GET_PSU_AVG_CURRENT_CFM, () => c.SendCyritiaGetPsuAvgCurrentReq(4));
            Assert.Equal((range20, 20, 18), (average.Range, average.Current_Set, average.Current));
            Assert.Equal((range20, 20, 18), (averageMail.Range, averageMail.Current_Set, averageMail.Current));

            Assert.Equal(1500, Ok(c.GetPsuPeakCurrent_Blocking(t1000)).Current);
            Assert.Equal(1500, Mail<CyritiaGetPsuPeakCurrentCfmType>(open, CYRITIA_GET_PSU_PEAK_CURRENT_CFM, () => c.SendGetPsuPeakCurrentReq(t1000)).Current);
            // The 10 ms measure time was never seeded, so its peak reads 0.
            Assert.Equal(0, c.GetPsuPeakCurrent_Blocking(CyritiaPeakCurrentMeasureTimeType.CYRITIA_PEAK_CURRENT_MESSTIME_10MS).Current);

            // A reset with false leaves the supply off, and a reset with true leaves it on, as the
            // following GetPsuSwitch reads show.
            Ok(c.ResetPsuCurrentlim_Blocking(false));
            Assert.Equal(0, c.GetPsuSwitch_Blocking().SupplyOn);
            Mail<CyritiaResetPsuCurrentlimCfmType>(open, CYRITIA_RESET_PSU_CURRENTLIM_CFM, () => c.SendResetPsuCurrentlimReq(true));
            Assert.Equal(1, c.GetPsuSwitch_Blocking().SupplyOn);
        }

        // ---- Pulse module ----

        [Fact]
        public void Pulse_KeepsModesAndPatterns()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            var expansion2 = CYRITIA_PULSEDEST_EXPANSION_CONTROL_2;
            var relay5 = CYRITIA_PULSEDEST_RELAY_5;
            // The pulse mode is kept per destination: one expansion control and one relay are set
            // through opposite forms.
            Ok(c.SetPulse_Blocking(expansion2, CYRITIA_PULSEMODE_FLASH_LONG_MEDIUM));
            Assert.Equal(CYRITIA_PULSEMODE_FLASH_LONG_MEDIUM, Mail<CyritiaGetPulseCfmType>(open, CYRITIA_GET_PULSE_CFM, () => c.SendGetPulseReq(expansion2)).PulseMode);
            Mail<CyritiaSetPulseCfmType>(open, CYRITIA_SET_PULSE_CFM, () => c.SendSetPulseReq(relay5, CYRITIA_PULSEMODE_USER_DEFINED_1));
            Assert.Equal(CYRITIA_PULSEMODE_USER_DEFINED_1, Ok(c.GetPulse_Blocking(relay5)).PulseMode);

            // Two patterns of different length test that the whole pattern definition, both
            // pattern and length, is stored for each user-defined mode and compared by struct
            // equality.
            var first = new CyritiaPulsePatternDefinitionType { Pattern = 0xF0F0A5A5, Length = 32 };
            var second = new CyritiaPulsePatternDefinitionType { Pattern = 0x13, Length = 5 };
            Ok(c.SetPulsePattern_Blocking(CYRITIA_PULSEMODE_USER_DEFINED_0, first));
            Assert.Equal(first, Mail<CyritiaGetPulsePatternCfmType>(open, CYRITIA_GET_PULSE_PATTERN_CFM,
                () => c.SendGetPulsePatternReq(CYRITIA_PULSEMODE_USER_DEFINED_0)).Pattern);
            Mail<CyritiaSetPulsePatternCfmType>(open, CYRITIA_SET_PULSE_PATTERN_CFM, () => c.SendSetPulsePatternReq(CYRITIA_PULSEMODE_USER_DEFINED_3, second));
            Assert.Equal(second, Ok(c.GetPulsePattern_Blocking(CYRITIA_PULSEMODE_USER_DEFINED_3)).Pattern);
        }

        // ---- Error paths, reset and record layouts ----

        [Fact]
        public void SelectorPastItsCount_AnswersRangeError()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            const CyritiaErrorType range = CYRITIA_ERR_RANGE;
            var relay0 = CYRITIA_PULSEDEST_RELAY_0;
            // Each selector is given its enum's COUNT member, which is one past the last valid
            // value, and the confirm must carry CYRITIA_ERR_RANGE.
            Assert.Equal(range, c.GetAdc_Blocking(CYRITIA_ADCCFG_COUNT).ErrorCode);
            Assert.Equal(range, c.SetDac_Blocking(CYRITIA_DAC_CHANNEL_COUNT, 1).ErrorCode);
            Assert.Equal(range, c.SetRelay_Blocking(CYRITIA_RELAYNO_COUNT, true).ErrorCode);
            Assert.Equal(range, c.GetOutput_Blocking(CYRITIA_OUTPUTNO_COUNT).ErrorCode);
            Assert.Equal(range, c.GetVersion_Blocking(CYRITIA_FIRMWARE_COUNT).ErrorCode);
            Assert.Equal(range, open.Mail<CyritiaGetInputMonitorCfmType>(CYRITIA_GET_INPUT_MONITOR_CFM,
                () => c.SendGetInputMonitorReq(CYRITIA_MONITORSRC_COUNT)).ErrorCode);
            // A pulse mode past its count is refused and changes nothing.
            Assert.Equal(range, c.SetPulse_Blocking(relay0, CYRITIA_PULSEMODE_COUNT).ErrorCode);
            // Relay 0 still reads OFF after the refused call, so a range error leaves the earlier
            // state untouched.
            Assert.Equal(CYRITIA_PULSEMODE_OFF, c.GetPulse_Blocking(relay0).PulseMode);
        }

        [Fact]
        public void Init_BelowTheReportedVersion_AnswersVersionErrorAndThatVersionSucceeds()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            ushort version = TargetVersion(c);
            // version - 1 is an int, so it is cast back to ushort for the call. The lower version
            // is refused with a version error.
            Assert.Equal(CYRITIA_ERR_VERSION, c.Init_Blocking((ushort)(version - 1)).ErrorCode);
            // After the refused init the status still reads uninitialized. A later init with the
            // reported version then succeeds.
            Assert.Equal(0, c.GetStatus_Blocking().Status.Initialized);
            Ok(c.Init_Blocking(version));
            Assert.Equal(1, c.GetStatus_Blocking().Status.Initialized);
        }

        [Fact]
        public void SendResetReq_ReturnsWhatWasSetToThePowerOnState()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            // Init comes first, so the reset must also clear the Initialized flag this test checks
            // afterwards.
            Ok(c.Init_Blocking(TargetVersion(c)));
            Ok(c.SetRelay_Blocking(CYRITIA_RELAYNO_1, true));
            Ok(c.SetOutputs_Blocking(CYRITIA_OUTPUTMASK_ALL_SOURCE, (CyritiaOutputNoType)0xFF));
            Ok(c.SetDac_Blocking(CYRITIA_DAC_CHANNEL_0, 4000));
            Ok(c.SetPsuSwitch_Blocking(true));
            Ok(c.SetPsuVoltage_Blocking(5000));
            Ok(c.SetPsuCurrent_Blocking(300, CYRITIA_PEAK_CURRENT_RANGE_500MA));

            // The reset is only sent, not waited on. The blocking queries after it are expected to
            // see the power-on state.
            c.SendResetReq();

            // Each value set before the reset, including init, relay 1, all sources, DAC 0 and the
            // supply switch, voltage and limit, reads back as 0.
            Assert.Equal(0, c.GetStatus_Blocking().Status.Initialized);
            Assert.Equal(0, c.GetRelay_Blocking(1).Active);
            Assert.Equal(0, (ushort)c.GetOutputs_Blocking(CYRITIA_OUTPUTMASK_ALL).Values);
            Assert.Equal(0, c.GetDac_Blocking(CYRITIA_DAC_CHANNEL_0).Value);
            Assert.Equal(0, c.GetPsuSwitch_Blocking().SupplyOn);
            Assert.Equal(0, c.GetPsuVoltage_Blocking().Voltage_Set);
            Assert.Equal(0, c.GetPsuCurrent_Blocking().Current_Set);
        }

        [Fact]
        public void SetOutputs_AllSinkMask_SwitchesTheSinksOnAndNoSource()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            // The mailed values are all ones, but the sink mask lets only the high byte through.
            Mail<CyritiaSetOutputsCfmType>(open, CYRITIA_SET_OUTPUTS_CFM,
                () => c.SendSetOutputsReq(CYRITIA_OUTPUTMASK_ALL_SINK, (CyritiaOutputMaskType)0xFFFF));
            // The sinks fill the high byte and no source changes, so the read is 0xFF00.
            Assert.Equal(0xFF00, (ushort)Ok(c.GetOutputs_Blocking(CYRITIA_OUTPUTMASK_ALL)).Values);
        }

        [Fact]
        public void GetPwmGenerator_ReturnsTheFrequencyAndRatioThatWereSet()
        {
            using var open = new OpenInstance();
            var c = open.Cyritia;
            // A frequency of 123456 needs more than 16 bits, so the read-back tests that the full
            // width is kept.
            Mail<CyritiaSetPwmGeneratorCfmType>(open, CYRITIA_SET_PWM_GENERATOR_CFM, () => c.SendSetPwmGeneratorReq(75, 123456));
            var pwm = Ok(c.GetPwmGenerator_Blocking());
            // The ratio 75 and the frequency come back exactly as they were set by mail.
            Assert.Equal((75, 123456u), (pwm.Ratio, pwm.Frequency));
        }
    }
}
