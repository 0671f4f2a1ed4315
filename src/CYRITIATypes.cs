using System;
using System.Runtime.InteropServices;

namespace ALVOVIK.CYRITIAInstrument
{
    #region PRIMITIVES AND CALLBACK
    #region ENUMERATIONS 
    /// <summary>
    /// Defines per instance a set of up to 8 one bit masks for accessing single inputs. The lowest bit
    /// refers to input 1.
    /// </summary>
    /// <remarks>
    /// The size of registration functions and callbacks grows with the amount of inputs per instance that
    ///  are monitored.
    /// </remarks>
    public enum CyritiaInputMaskType : byte
    {
        /// <summary>
        /// Each input mask is 1 shifted left by the matching CyritiaInputNoType value, so input
        /// number 3 gives 1 &lt;&lt; 3 = 8. The masks are single bits and can be OR-combined into
        /// one byte.
        /// </summary>
        CYRITIA_INPUTMASK_0 = 1,
        CYRITIA_INPUTMASK_1 = 2,
        CYRITIA_INPUTMASK_2 = 4,
        CYRITIA_INPUTMASK_3 = 8,
        CYRITIA_INPUTMASK_4 = 16,
        CYRITIA_INPUTMASK_5 = 32,
        CYRITIA_INPUTMASK_6 = 64,
        CYRITIA_INPUTMASK_7 = 128,
        /// <summary>
        /// All eight bits set, so one byte covers the whole input set. Adding a ninth input would
        /// not fit in this byte-based enum.
        /// </summary>
        CYRITIA_INPUTMASK_ALL = 255,
    }

    /// <summary>
    /// Specifies one of the up to 8 possible digital input pins of an instance.
    /// </summary>
    public enum CyritiaInputNoType : byte
    {
        CYRITIA_INPUTNO_0 = 0,
        CYRITIA_INPUTNO_1 = 1,
        CYRITIA_INPUTNO_2 = 2,
        CYRITIA_INPUTNO_3 = 3,
        CYRITIA_INPUTNO_4 = 4,
        CYRITIA_INPUTNO_5 = 5,
        CYRITIA_INPUTNO_6 = 6,
        CYRITIA_INPUTNO_7 = 7,
        /// <summary>
        /// COUNT is one past the last valid input number. Use it as a loop bound or array size,
        /// never as an input to send.
        /// </summary>
        CYRITIA_INPUTNO_COUNT = 8,
    }

    /// <summary>
    /// Defines per instance a set of one bit masks for accessing single interrupts.
    /// </summary>
    /// <remarks>
    /// The size of registration functions and callbacks grows with the amount of interrupts per instance 
    /// that are monitored.
    /// </remarks>
    public enum CyritiaInterruptMaskType : byte
    {
        /// <summary>
        /// Each interrupt mask is 1 &lt;&lt; CyritiaInterruptNoType, so MICRO_SW number 4 gives 16.
        /// Keep both enums in step when renumbering.
        /// </summary>
        CYRITIA_INTERRUPT_MASK_0 = 1,
        CYRITIA_INTERRUPT_MASK_1 = 2,
        CYRITIA_INTERRUPT_MASK_2 = 4,
        CYRITIA_INTERRUPT_MASK_3 = 8,
        CYRITIA_INTERRUPT_MASK_MICRO_SW = 16,
        CYRITIA_INTERRUPT_MASK_FRONT_CONTROL_0 = 32,
        CYRITIA_INTERRUPT_MASK_FRONT_CONTROL_1 = 64,
        CYRITIA_INTERRUPT_MASK_FRONT_CONTROL_2 = 128,
        /// <summary>
        /// All eight interrupt sources set. The byte-wide type allows no further sources.
        /// </summary>
        CYRITIA_INTERRUPT_MASK_ALL = 255,
    }

    /// <summary>
    /// Specifies one of the up to 8 possible interrupt inputs of an instance.
    /// </summary>
    public enum CyritiaInterruptNoType : byte
    {
        CYRITIA_INTERRUPT_NO_0 = 0,
        CYRITIA_INTERRUPT_NO_1 = 1,
        CYRITIA_INTERRUPT_NO_2 = 2,
        CYRITIA_INTERRUPT_NO_3 = 3,
        CYRITIA_INTERRUPT_NO_MICRO_SW = 4,
        CYRITIA_INTERRUPT_NO_FRONT_CONTROL_0 = 5,
        CYRITIA_INTERRUPT_NO_FRONT_CONTROL_1 = 6,
        CYRITIA_INTERRUPT_NO_FRONT_CONTROL_2 = 7,
        /// <summary>
        /// COUNT is one past the last interrupt number and is not itself a valid source.
        /// </summary>
        CYRITIA_INTERRUPT_NO_COUNT = 8,
    }

    /// <summary>
    /// Defines per instance a set of 1 bit masks for accessing output of an ALVOVIK 2300 instance.
    /// </summary>
    /// <remarks>The size of registration functions and callbacks grows with the amount of outputs per 
    /// instance that are monitored</remarks>
    public enum CyritiaOutputMaskType : ushort
    {
        /// <summary>
        /// Source outputs take the low byte, bits 0 to 7. The mask is 1 &lt;&lt;
        /// CyritiaOutputNoType, so SOURCE_0 number 0 gives 1.
        /// </summary>
        CYRITIA_OUTPUTMASK_SOURCE_0 = 1,
        CYRITIA_OUTPUTMASK_SOURCE_1 = 2,
        CYRITIA_OUTPUTMASK_SOURCE_2 = 4,
        CYRITIA_OUTPUTMASK_SOURCE_3 = 8,
        CYRITIA_OUTPUTMASK_SOURCE_4 = 16,
        CYRITIA_OUTPUTMASK_SOURCE_5 = 32,
        CYRITIA_OUTPUTMASK_SOURCE_6 = 64,
        CYRITIA_OUTPUTMASK_SOURCE_7 = 128,
        /// <summary>
        /// Sink outputs take the high byte. The mask is 1 &lt;&lt; (8 + sink index), so SINK_1
        /// number 9 gives 1 &lt;&lt; 9 = 512. This is why the enum is ushort and not byte.
        /// </summary>
        CYRITIA_OUTPUTMASK_SINK_0 = 256,
        CYRITIA_OUTPUTMASK_SINK_1 = 512,
        CYRITIA_OUTPUTMASK_SINK_2 = 1024,
        CYRITIA_OUTPUTMASK_SINK_3 = 2048,
        CYRITIA_OUTPUTMASK_SINK_4 = 4096,
        CYRITIA_OUTPUTMASK_SINK_5 = 8192,
        CYRITIA_OUTPUTMASK_SINK_6 = 16384,
        CYRITIA_OUTPUTMASK_SINK_7 =    32768,
        CYRITIA_OUTPUTMASK_ALL_SOURCE = 0x00FF, 
        CYRITIA_OUTPUTMASK_ALL_SINK = 0xFF00, 
        /// <summary>
        /// Zero selects no output. A set request with this mask changes nothing that the mask
        /// selects.
        /// </summary>
        CYRITIA_OUTPUTMASK_NONE =     0,
        CYRITIA_OUTPUTMASK_ALL =  0xFFFF,
    }

    /// <summary>
    /// Specifies a digital output pin of an ALVOVIK 2300 instance.
    /// </summary>
    public enum CyritiaOutputNoType : byte
    {
        CYRITIA_OUTPUTNO_SOURCE_0 = 0,
        CYRITIA_OUTPUTNO_SOURCE_1 = 1,
        CYRITIA_OUTPUTNO_SOURCE_2 = 2,
        CYRITIA_OUTPUTNO_SOURCE_3 = 3,
        CYRITIA_OUTPUTNO_SOURCE_4 = 4,
        CYRITIA_OUTPUTNO_SOURCE_5 = 5,
        CYRITIA_OUTPUTNO_SOURCE_6 = 6,
        CYRITIA_OUTPUTNO_SOURCE_7 = 7,
        /// <summary>
        /// Sink numbers continue after the eight source numbers. The bit position in
        /// CyritiaOutputMaskType is the same as this number.
        /// </summary>
        CYRITIA_OUTPUTNO_SINK_0 =  8,
        CYRITIA_OUTPUTNO_SINK_1 =  9,
        CYRITIA_OUTPUTNO_SINK_2 = 10,
        CYRITIA_OUTPUTNO_SINK_3 = 11,
        CYRITIA_OUTPUTNO_SINK_4 = 12,
        CYRITIA_OUTPUTNO_SINK_5 = 13,
        CYRITIA_OUTPUTNO_SINK_6 = 14,
        CYRITIA_OUTPUTNO_SINK_7 = 15,
        /// <summary>
        /// COUNT is one past the last valid output number. The sixteen outputs match the sixteen
        /// bits of CyritiaOutputMaskType.
        /// </summary>
        CYRITIA_OUTPUTNO_COUNT = 16,
    }

    /// <summary>
    /// Peak current measure interval parameter type.
    /// </summary>
    public enum CyritiaPeakCurrentMeasureTimeType : byte
    {
        /// <summary>
        /// These are ordinal codes sent on the wire, not millisecond values. 2 means the 1000 ms
        /// interval, not 2 ms.
        /// </summary>
        CYRITIA_PEAK_CURRENT_MESSTIME_10MS =  0,
        CYRITIA_PEAK_CURRENT_MESSTIME_100MS =  1,
        CYRITIA_PEAK_CURRENT_MESSTIME_1000MS =  2,
        /// <summary>
        /// INFINITE is its own code with no numeric duration.
        /// </summary>
        CYRITIA_PEAK_CURRENT_MESSTIME_INFINITE =  3,
        /// <summary>
        /// COUNT is one past the last valid interval code.
        /// </summary>
        CYRITIA_PEAK_CURRENT_MESSTIME_COUNT =  4,
    }

    /// <summary>
    /// ALVOVIK primitive, PDUs for printing via RSlog
    /// </summary>
    public enum CyritiaPrimitiveType : ushort
    {
        /// <summary>
        /// Each request code (REQ) is followed by its confirmation code (CFM) at REQ + 1, so
        /// GET_ADC 0x5001 confirms with 0x5002. Replies are matched to requests through this
        /// pairing.
        /// </summary>
        CYRITIA_GET_ADC_REQ = 0x5001,
        CYRITIA_GET_ADC_CFM = 0x5002,
        CYRITIA_SET_ADC0_ROUTE_REQ = 0x5003,
        CYRITIA_SET_ADC0_ROUTE_CFM = 0x5004,
        CYRITIA_GET_AUDIOLVL_REQ = 0x5010,
        CYRITIA_GET_AUDIOLVL_CFM = 0x5011,
        CYRITIA_GET_DISTORTION_REQ = 0x5012,
        CYRITIA_GET_DISTORTION_CFM = 0x5013,
        CYRITIA_SET_DAC_REQ = 0x5020,
        CYRITIA_SET_DAC_CFM = 0x5021,
        CYRITIA_GET_DAC_REQ = 0x5022,
        CYRITIA_GET_DAC_CFM = 0x5023,
        CYRITIA_SET_AUDIO_GENERATOR_REQ = 0x5030,
        CYRITIA_SET_AUDIO_GENERATOR_CFM = 0x5031,
        CYRITIA_SET_PWM_GENERATOR_REQ = 0x5040,
        CYRITIA_SET_PWM_GENERATOR_CFM = 0x5041,
        CYRITIA_GET_PWM_GENERATOR_REQ = 0x5042,
        CYRITIA_GET_PWM_GENERATOR_CFM = 0x5043,
        CYRITIA_GET_INTERRUPT_INPUT_REQ = 0x5050,
        CYRITIA_GET_INTERRUPT_INPUT_CFM = 0x5051,
        CYRITIA_GET_INTERRUPT_INPUTS_REQ = 0x5052,
        CYRITIA_GET_INTERRUPT_INPUTS_CFM = 0x5053,
        CYRITIA_SET_INTERRUPT_SENSE_REQ = 0x5054,
        CYRITIA_SET_INTERRUPT_SENSE_CFM = 0x5055,
        CYRITIA_GET_INTERRUPT_SENSE_REQ = 0x5056,
        CYRITIA_GET_INTERRUPT_SENSE_CFM = 0x5057,
        /// <summary>
        /// Indications (IND) arrive from the station without a request, so they have no REQ/CFM
        /// pair.
        /// </summary>
        CYRITIA_INTERRUPT_SENSE_IND = 0x5058,
        CYRITIA_SET_RF_SWITCH_REQ = 0x5060,
        CYRITIA_SET_RF_SWITCH_CFM = 0x5061,
        CYRITIA_GET_RF_SWITCH_REQ = 0x5062,
        CYRITIA_GET_RF_SWITCH_CFM = 0x5063,
        CYRITIA_SET_RELAY_REQ = 0x5190,
        CYRITIA_SET_RELAY_CFM = 0x5191,
        CYRITIA_GET_RELAY_REQ = 0x5192,
        CYRITIA_GET_RELAY_CFM = 0x5193,
        CYRITIA_SET_RELAYS_REQ = 0x5194,
        CYRITIA_SET_RELAYS_CFM = 0x5195,
        CYRITIA_GET_RELAYS_REQ = 0x5196,
        CYRITIA_GET_RELAYS_CFM = 0x5197,
        CYRITIA_SET_OUTPUT_REQ = 0x51A0,
        CYRITIA_SET_OUTPUT_CFM = 0x51A1,
        CYRITIA_GET_OUTPUT_REQ = 0x51A2,
        CYRITIA_GET_OUTPUT_CFM = 0x51A3,
        CYRITIA_SET_OUTPUTS_REQ = 0x51A4,
        CYRITIA_SET_OUTPUTS_CFM = 0x51A5,
        CYRITIA_GET_OUTPUTS_REQ = 0x51A6,
        CYRITIA_GET_OUTPUTS_CFM = 0x51A7,
        CYRITIA_GET_INPUT_REQ = 0x5090,
        CYRITIA_GET_INPUT_CFM = 0x5091,
        CYRITIA_GET_INPUTS_REQ = 0x5092,
        CYRITIA_GET_INPUTS_CFM = 0x5093,
        CYRITIA_SET_AIRVALVE_REQ = 0x50A0,
        CYRITIA_SET_AIRVALVE_CFM = 0x50A1,
        CYRITIA_GET_AIRVALVE_REQ = 0x50A2,
        CYRITIA_GET_AIRVALVE_CFM = 0x50A3,
        CYRITIA_SET_MAGNET_REQ = 0x50A4,
        CYRITIA_SET_MAGNET_CFM = 0x50A5,
        CYRITIA_GET_MAGNET_REQ = 0x50A6,
        CYRITIA_GET_MAGNET_CFM = 0x50A7,
        CYRITIA_SET_FRONT_LED_REQ = 0x50A8,
        CYRITIA_SET_FRONT_LED_CFM = 0x50A9,
        CYRITIA_GET_FRONT_LED_REQ = 0x50AA,
        CYRITIA_GET_FRONT_LED_CFM = 0x50AB,
        CYRITIA_SET_FRONT_LEDS_REQ = 0x50AC,
        CYRITIA_SET_FRONT_LEDS_CFM = 0x50AD,
        CYRITIA_GET_FRONT_LEDS_REQ = 0x50AE,
        CYRITIA_GET_FRONT_LEDS_CFM = 0x50AF,
        CYRITIA_SET_FIXTURE_CONTROL_REQ = 0x50B0,
        CYRITIA_SET_FIXTURE_CONTROL_CFM = 0x50B1,
        CYRITIA_GET_FIXTURE_CONTROL_REQ = 0x50B2,
        CYRITIA_GET_FIXTURE_CONTROL_CFM = 0x50B3,
        CYRITIA_SET_FIXTURE_CONTROLS_REQ = 0x50B4,
        CYRITIA_SET_FIXTURE_CONTROLS_CFM = 0x50B5,
        CYRITIA_GET_FIXTURE_CONTROLS_REQ = 0x50B6,
        CYRITIA_GET_FIXTURE_CONTROLS_CFM = 0x50B7,
        CYRITIA_SET_USB_CONTROL_REQ = 0x50C0,
        CYRITIA_SET_USB_CONTROL_CFM = 0x50C1,
        CYRITIA_GET_USB_CONTROL_REQ = 0x50C2,
        CYRITIA_GET_USB_CONTROL_CFM = 0x50C3,
        CYRITIA_SET_UUT_SERCOM_REQ = 0x50D0,
        CYRITIA_SET_UUT_SERCOM_CFM = 0x50D1,
        CYRITIA_GET_UUT_SERCOM_REQ = 0x50D2,
        CYRITIA_GET_UUT_SERCOM_CFM = 0x50D3,
        CYRITIA_SET_SCB_BUS_CFG_REQ = 0x50E0,
        CYRITIA_SET_SCB_BUS_CFG_CFM = 0x50E1,
        CYRITIA_GET_SCB_BUS_CFG_REQ = 0x50E2,
        CYRITIA_GET_SCB_BUS_CFG_CFM = 0x50E3,
        CYRITIA_WRITE_SCB_BUS_REQ = 0x50E4,
        CYRITIA_WRITE_SCB_BUS_CFM = 0x50E5,
        CYRITIA_SET_PSU_SWITCH_REQ = 0x5100,
        CYRITIA_SET_PSU_SWITCH_CFM = 0x5101,
        CYRITIA_GET_PSU_SWITCH_REQ = 0x5102,
        CYRITIA_GET_PSU_SWITCH_CFM = 0x5103,
        CYRITIA_SET_PSU_SELECTION_REQ = 0x5104,
        CYRITIA_SET_PSU_SELECTION_CFM = 0x5105,
        CYRITIA_GET_PSU_SELECTION_REQ = 0x5106,
        CYRITIA_GET_PSU_SELECTION_CFM = 0x5107,
        CYRITIA_SET_PSU_VOLTAGE_REQ = 0x5108,
        CYRITIA_SET_PSU_VOLTAGE_CFM = 0x5109,
        CYRITIA_GET_PSU_VOLTAGE_REQ = 0x510A,
        CYRITIA_GET_PSU_VOLTAGE_CFM = 0x510B,
        CYRITIA_SET_PSU_CURRENT_REQ = 0x510C,
        CYRITIA_SET_PSU_CURRENT_CFM = 0x510D,
        CYRITIA_GET_PSU_CURRENT_REQ = 0x510E,
        CYRITIA_GET_PSU_CURRENT_CFM = 0x510F,
        CYRITIA_GET_PSU_AVG_CURRENT_REQ = 0x5110,
        CYRITIA_GET_PSU_AVG_CURRENT_CFM = 0x5111,
        CYRITIA_GET_PSU_PEAK_CURRENT_REQ = 0x5112,
        CYRITIA_GET_PSU_PEAK_CURRENT_CFM = 0x5113,
        /// <summary>
        /// Overcurrent arrives as an indication. The current limit is cleared through the
        /// RESET_PSU_CURRENTLIM request that follows.
        /// </summary>
        CYRITIA_PSU_OVERCURRENT_IND = 0x5114,
        CYRITIA_RESET_PSU_CURRENTLIM_REQ = 0x5115,
        CYRITIA_RESET_PSU_CURRENTLIM_CFM = 0x5116,
        CYRITIA_SET_PULSE_REQ = 0x5120,
        CYRITIA_SET_PULSE_CFM = 0x5121,
        CYRITIA_GET_PULSE_REQ = 0x5122,
        CYRITIA_GET_PULSE_CFM = 0x5123,
        CYRITIA_SET_PULSE_PATTERN_REQ = 0x5124,
        CYRITIA_SET_PULSE_PATTERN_CFM = 0x5125,
        CYRITIA_GET_PULSE_PATTERN_REQ = 0x5126,
        CYRITIA_GET_PULSE_PATTERN_CFM = 0x5127,
        CYRITIA_SET_INPUT_MONITOR_REQ = 0x5130,
        CYRITIA_SET_INPUT_MONITOR_CFM = 0x5131,
        CYRITIA_GET_INPUT_MONITOR_REQ = 0x5132,
        CYRITIA_GET_INPUT_MONITOR_CFM = 0x5133,
        CYRITIA_INPUT_MONITOR_IND = 0x5134,
        CYRITIA_FWU_OUTDATED_IND = 0x5140,
        CYRITIA_SYSTEM_INFO_IND = 0x5141,
        /// <summary>
        /// Codes are not in numeric order. INIT and the status and version codes sit between the
        /// input codes and the firmware info codes. Look up values by name, not by position.
        /// </summary>
        CYRITIA_INIT_REQ = 0x5079,
        CYRITIA_INIT_CFM = 0x507A,
        /// <summary>
        /// RESET has no confirmation code defined here.
        /// </summary>
        CYRITIA_RESET_REQ = 0x5152,
        CYRITIA_GET_STATUS_REQ = 0x507C,
        CYRITIA_GET_STATUS_CFM = 0x507D,
        CYRITIA_GET_VERSION_REQ = 0x507E,
        CYRITIA_GET_VERSION_CFM = 0x507F,
        CYRITIA_GET_FIRMWARE_INFO_REQ = 0x5080,
        CYRITIA_GET_FIRMWARE_INFO_CFM = 0x5081,
        CYRITIA_GET_INSERT_INFO_REQ = 0x5159,
        CYRITIA_GET_INSERT_INFO_CFM = 0x515A,
        CYRITIA_SET_INSERT_INFO_REQ = 0x515B,
        CYRITIA_SET_INSERT_INFO_CFM = 0x515C,
        CYRITIA_SET_SERIALNO_REQ = 0x5161,
        CYRITIA_SET_SERIALNO_CFM = 0x5162,
        CYRITIA_GET_SERIALNO_REQ = 0x5163,
        CYRITIA_GET_SERIALNO_CFM = 0x5164,
        CYRITIA_GET_MANUFACTURER_INFO_REQ = 0x5165,
        CYRITIA_GET_MANUFACTURER_INFO_CFM = 0x5166,
        CYRITIA_GET_TEMPERATURE_REQ = 0x5167,
        CYRITIA_GET_TEMPERATURE_CFM = 0x5168,
        CYRITIA_WRITE_USERDATA_REQ = 0x5169,
        CYRITIA_WRITE_USERDATA_CFM = 0x516A,
        CYRITIA_READ_USERDATA_REQ = 0x516B,
        CYRITIA_READ_USERDATA_CFM = 0x516C,
        CYRITIA_SET_FEATURE_ACCESS_REQ = 0x516D,
        CYRITIA_SET_FEATURE_ACCESS_CFM = 0x516E,
        CYRITIA_GET_FEATURE_ACCESS_REQ = 0x516F,
        CYRITIA_GET_FEATURE_ACCESS_CFM = 0x5170,
        CYRITIA_SET_ACCESS_MODE_REQ = 0x5171,
        CYRITIA_SET_ACCESS_MODE_CFM = 0x5172,
        CYRITIA_GET_ACCESS_MODE_REQ = 0x5173,
        CYRITIA_GET_ACCESS_MODE_CFM = 0x5174,
        CYRITIA_GET_TEST_COUNTER_REQ = 0x5175,
        CYRITIA_GET_TEST_COUNTER_CFM = 0x5176,
        /// <summary>
        /// DBG codes are for debugging only.
        /// </summary>
        CYRITIA_DBG_SET_ATTENUATOR_REQ = 0x5180,
        CYRITIA_DBG_SET_ATTENUATOR_CFM = 0x5181,
        CYRITIA_DBG_READ_ADC_REQ = 0x5182,
        CYRITIA_DBG_READ_ADC_CFM = 0x5183,
        CYRITIA_DBG_SET_DAC_REQ = 0x5184,
        CYRITIA_DBG_SET_DAC_CFM = 0x5185,
        CYRITIA_DBG_WRITE_OUTPUT_EXPANDER_REQ = 0x5186,
        CYRITIA_DBG_WRITE_OUTPUT_EXPANDER_CFM = 0x5187,
        CYRITIA_DBG_READ_OUTPUT_EXPANDER_REQ = 0x5188,
        CYRITIA_DBG_READ_OUTPUT_EXPANDER_CFM = 0x5189,
        CYRITIA_DBG_READ_INPUT_EXPANDER_REQ = 0x518A,
        CYRITIA_DBG_READ_INPUT_EXPANDER_CFM = 0x518B,
        /// <summary>
        /// COUNT and NONE share one value. Converting that number back to a name can give either
        /// name.
        /// </summary>
        CYRITIA_PRIMITIVE_COUNT = 0x518C,
        CYRITIA_PRIMITIVE_NONE = 0x518C,

    }

    /// <summary>
    /// Defines a set of digital output pins ("destinations") of an ALVOVIK 2300 instance, which can be independently used by the pulse module.
    /// </summary>
    /// <remarks>
    /// DIGOUT outputs are not available in the recent CYRITIA base station hardware.
    /// </remarks>
    public enum CyritiaPulseDestinationType : byte
    {
        /// <summary>
        /// A pulse destination is a flat index across the digital outputs, relays, front LEDs,
        /// fixture controls and expansion controls. Relay 0 is index 16 because it follows the 16
        /// digital outputs.
        /// </summary>
        CYRITIA_PULSEDEST_DIGOUT_0 = 0,
        CYRITIA_PULSEDEST_DIGOUT_1 = 1,
        CYRITIA_PULSEDEST_DIGOUT_2 = 2,
        CYRITIA_PULSEDEST_DIGOUT_3 = 3,
        CYRITIA_PULSEDEST_DIGOUT_4 = 4,
        CYRITIA_PULSEDEST_DIGOUT_5 = 5,
        CYRITIA_PULSEDEST_DIGOUT_6 = 6,
        CYRITIA_PULSEDEST_DIGOUT_7 = 7,
        CYRITIA_PULSEDEST_DIGOUT_8 = 8,
        CYRITIA_PULSEDEST_DIGOUT_9 = 9,
        CYRITIA_PULSEDEST_DIGOUT_10 = 10,
        CYRITIA_PULSEDEST_DIGOUT_11 = 11,
        CYRITIA_PULSEDEST_DIGOUT_12 = 12,
        CYRITIA_PULSEDEST_DIGOUT_13 = 13,
        CYRITIA_PULSEDEST_DIGOUT_14 = 14,
        CYRITIA_PULSEDEST_DIGOUT_15 = 15,
        /// <summary>
        /// Relay destination = 16 + relay index, so relay 5 is 21.
        /// </summary>
        CYRITIA_PULSEDEST_RELAY_0 = 16,
        CYRITIA_PULSEDEST_RELAY_1 = 17,
        CYRITIA_PULSEDEST_RELAY_2 = 18,
        CYRITIA_PULSEDEST_RELAY_3 = 19,
        CYRITIA_PULSEDEST_RELAY_4 = 20,
        CYRITIA_PULSEDEST_RELAY_5 = 21,
        CYRITIA_PULSEDEST_RELAY_6 = 22,
        CYRITIA_PULSEDEST_RELAY_7 = 23,
        /// <summary>
        /// Front LED destination = 24 + LED index. Only three LEDs exist, so the fixture controls
        /// start at 27.
        /// </summary>
        CYRITIA_PULSEDEST_FRONT_LED_0 = 24,
        CYRITIA_PULSEDEST_FRONT_LED_1 = 25,
        CYRITIA_PULSEDEST_FRONT_LED_2 = 26,
        CYRITIA_PULSEDEST_FIXTURE_CONTROL_0 = 27,
        CYRITIA_PULSEDEST_FIXTURE_CONTROL_1 = 28,
        CYRITIA_PULSEDEST_FIXTURE_CONTROL_2 = 29,
        CYRITIA_PULSEDEST_FIXTURE_CONTROL_3 = 30,
        CYRITIA_PULSEDEST_EXPANSION_CONTROL_0 = 31,
        CYRITIA_PULSEDEST_EXPANSION_CONTROL_1 = 32,
        CYRITIA_PULSEDEST_EXPANSION_CONTROL_2 = 33,
        CYRITIA_PULSEDEST_EXPANSION_CONTROL_3 = 34,
        /// <summary>
        /// COUNT is one past the last destination and is not a valid destination.
        /// </summary>
        CYRITIA_PULSEDEST_COUNT = 35,
    }

    /// <summary>
    /// Defines available pulse modes for all available pulse destinations.
    /// </summary>
    public enum CyritiaPulseModeType : byte
    {
        /// <summary>
        /// OFF and ON are static levels. Codes 2 and above make the pulse module drive the
        /// destination over time.
        /// </summary>
        CYRITIA_PULSEMODE_OFF = 0,
        CYRITIA_PULSEMODE_ON = 1,
        CYRITIA_PULSEMODE_PULSE_SHORT = 2,
        CYRITIA_PULSEMODE_PULSE_LONG = 3,
        CYRITIA_PULSEMODE_FLASH_SLOW = 4,
        CYRITIA_PULSEMODE_FLASH_MEDIUM = 5,
        CYRITIA_PULSEMODE_FLASH_QUICK = 6,
        CYRITIA_PULSEMODE_FLASH_LONG_SLOW = 7,
        CYRITIA_PULSEMODE_FLASH_LONG_MEDIUM = 8,
        CYRITIA_PULSEMODE_FLASH_LONG_QUICK = 9,
        CYRITIA_PULSEMODE_FLASH_SHORT_SLOW = 10,
        CYRITIA_PULSEMODE_FLASH_SHORT_MEDIUM = 11,
        CYRITIA_PULSEMODE_FLASH_SHORT_QUICK = 12,
        /// <summary>
        /// USER_DEFINED modes 0 to 3 use patterns set through the pulse pattern request.
        /// </summary>
        CYRITIA_PULSEMODE_USER_DEFINED_0 = 13,
        CYRITIA_PULSEMODE_USER_DEFINED_1 = 14,
        CYRITIA_PULSEMODE_USER_DEFINED_2 = 15,
        CYRITIA_PULSEMODE_USER_DEFINED_3 = 16,
        /// <summary>
        /// COUNT is one past the last valid mode.
        /// </summary>
        CYRITIA_PULSEMODE_COUNT = 17,
    }
    #endregion

    #region STRUCTURE TYPES
    /// <summary>
    /// Confirms the current PSU switch setting.
    /// </summary>
    /// <remarks>
    /// This is a legacy API wrapper for backwards compatibility. Please use the new @ref
    /// Cyritia_GetPsuSelection "PSU selection API" instead!
    /// </remarks>
    /// <seealso cref="Cyritia_GetPsuSwitch"/>
    /// <seealso cref="Cyritia_GetPsuSelection"/>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetPsuSwitchCfmType
    {
        /// <summary>
        /// With Pack = 1 the fields sit back to back in wire order. Size = 9 pads the struct to at
        /// least 9 bytes, so a reply can be copied into it even if it is longer than the fields.
        /// </summary>
        private CyritiaPrimitiveType Primitive; /* of type CyritiaPrimitiveType */
        private Byte InstNo;
        public CyritiaErrorType ErrorCode;
        /// <summary>
        /// A zero byte means off. A nonzero byte means on. This is kept as a byte so the struct
        /// keeps a fixed one-byte width.
        /// </summary>
        public byte SupplyOn; /* bool */
    }

    /// <summary>
    /// Confirms the PSU supply voltage output value. 
    /// </summary>
    /// <seealso cref="Cyritia_GetPsuVoltage"/>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetPsuVoltageCfmType
    {
        /// <summary>
        /// This struct has no Size attribute. Its length follows from the fields alone, with three
        /// 16-bit values after the header.
        /// </summary>
        private CyritiaPrimitiveType Primitive; /* of type CyritiaPrimitiveType */
        private Byte InstNo;
        public CyritiaErrorType ErrorCode;
        public short Voltage_Set;
        public short Voltage_Out;
        public short Voltage_SwMode;
    }

    /// <summary>
    /// Confirms the current pulse mode of the queried pulse module.
    /// </summary>
    /// <seealso cref="Cyritia_GetPulse"/>
    [StructLayout(LayoutKind.Sequential, Size = 9)]
    public struct CyritiaGetPulseCfmType
    {
        /// <summary>
        /// This struct has no Pack setting, so default alignment applies. Its field offsets can
        /// differ from the structs that use Pack = 1.
        /// </summary>
        public CyritiaPrimitiveType Primitive; /* of type CyritiaPrimitiveType */
        public byte InstNo;
        public CyritiaErrorType ErrorCode;
        public CyritiaPulseModeType PulseMode;
    }

    /// <summary>
    /// Confirms the current pulse pattern on the queried pulse module.
    /// </summary>
    /// <seealso cref="Cyritia_GetPulsePattern"/>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetPulsePatternCfmType
    {
        private CyritiaPrimitiveType Primitive; /* of type CyritiaPrimitiveType */
        private byte InstNo;
        public CyritiaErrorType ErrorCode;
        public CyritiaPulsePatternDefinitionType Pattern;
    }

    /// <summary>
    /// Confirms the requested PWM generator settings.
    /// </summary>
    /// <seealso cref="Cyritia_GetPwmGenerator"/>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetPwmGeneratorCfmType
    {
        public CyritiaPrimitiveType Primitive; /* of type CyritiaPrimitiveType */
        public byte InstNo;
        public CyritiaErrorType ErrorCode;
        public Byte Ratio;
        public UInt32 Frequency;
    }

    /// <summary>
    /// Confirms the request of a single relay current state.
    /// </summary>
    /// <seealso cref="Cyritia_GetRelay"/>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetRelayCfmType
    {
        /// <summary>
        /// Here the primitive is held as a raw UInt16 and the error as a raw Byte, not as the enum
        /// types. Cast them when comparing against CyritiaPrimitiveType.
        /// </summary>
        public UInt16 Primitive; /* of type CyritiaPrimitiveType */
        private Byte InstNo;
        public Byte ErrorCode;
        /// <summary>
        /// A zero byte means the relay is released. A nonzero byte means it is active.
        /// </summary>
        public Byte Active; /* Boolean */
    }

    /// <summary>
    /// Confirms the current switching state of all 8 relays of a base station instance.
    /// </summary>
    /// <seealso cref="Cyritia_GetRelays"/>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetRelaysCfmType
    {
        private CyritiaPrimitiveType Primitive; /* of type CyritiaPrimitiveType */
        private Byte InstNo;
        public CyritiaErrorType ErrorCode;
        public CyritiaRelayNoType Values;
    }

    /// <summary>
    /// Confirms the selected RF switch position.
    /// </summary>
    /// <seealso cref="Cyritia_GetRfSwitch"/>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetRfSwitchCfmType
    {
        private CyritiaPrimitiveType Primitive; /* of type CyritiaPrimitiveType */
        private Byte InstNo;
        public CyritiaErrorType ErrorCode;
        /// <summary>
        /// This holds a raw 16-bit setting value.
        /// </summary>
        public UInt16 Setting; /* of type CyritiaRfSwitchParamType */
    }

    /// <summary>
    /// Confirms the current SCB bus configuration.
    /// </summary>
    /// <seealso cref="Cyritia_GetScbBusCfg"/>
    [StructLayout(LayoutKind.Sequential, Size = 9)]
    public struct CyritiaGetScbBusCfgCfmType
    {
        public CyritiaPrimitiveType Primitive; /* of type CyritiaPrimitiveType */
        public byte InstNo;
        public CyritiaErrorType ErrorCode;
        public CyritiaScbBusCfgType Cfg;
    }

    /// <summary>
    /// Confirms a serial number read from an ALVOVIK 2300 instance.
    /// </summary>
    /// <seealso cref="Cyritia_GetSerialno"/>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetSerialnoCfmType
    {
        private CyritiaPrimitiveType Primitive; /* of type CyritiaPrimitiveType */
        private byte InstNo;
        public CyritiaErrorType ErrorCode;
        /// <summary>
        /// There are two 32-bit serial numbers, primary and secondary. With Pack = 1 they follow
        /// the error code with no gap.
        /// </summary>
        public UInt32 PrimSerialNo;
        public UInt32 SecSerialNo;
    }

    /// <summary>
    /// Confirms an ALVOVIK 2300 instance status through the Cyritia_GetStatus function.
    /// </summary>
    /// <seealso cref="Cyritia_GetStatus"/>
    [StructLayout(LayoutKind.Sequential, Size = 9)]
    public struct CyritiaGetStatusCfmType
    {
        public CyritiaPrimitiveType Primitive; /* of type CyritiaPrimitiveType */
        public byte InstNo;
        public CyritiaErrorType ErrorCode;
        public CyritiaStatusType Status;
    }

    /// <summary>
    /// Confirms the request for the temperature sensor readings of an ALVOVIK 2300 instance.
    /// </summary>
    /// <seealso cref="Cyritia_GetTemperature"/>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetTemperatureCfmType
    {
        public CyritiaPrimitiveType Primitive; /* of type CyritiaPrimitiveType */
        public byte InstNo;
        public CyritiaErrorType ErrorCode;
        /// <summary>
        /// The temperature is signed, so readings below zero come out as negative values, within
        /// -128 to 127.
        /// </summary>
        public SByte Temperature;
    }

    /// <summary>
    /// Confirms the requested GetTestCounter service.
    /// </summary>
    /// <seealso cref="Cyritia_GetTestCounter"/>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetTestCounterCfmType
    {
        public CyritiaPrimitiveType Primitive; /* of type CyritiaPrimitiveType */
        public byte InstNo;
        public CyritiaErrorType ErrorCode;
        /// <summary>
        /// The counter is unsigned 32-bit and has no room for negative values.
        /// </summary>
        public UInt32 CounterValue;
    }

    /// <summary>
    /// Confirms the request to get the enabled/disabled state of inputs and outputs for an ALVOVIK instance.
    /// </summary>
    /// <seealso cref="Cyritia_GetUsbControl"/>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetUsbControlCfmType
    {
        private CyritiaPrimitiveType Primitive; /* of type CyritiaPrimitiveType */
        private Byte InstNo;
        public CyritiaErrorType ErrorCode;
        /// <summary>
        /// A zero byte means disabled. A nonzero byte means enabled.
        /// </summary>
        public Byte Active;
    }

    /// <summary>
    /// Confirms the request for the UUT Sercom control setting.
    /// </summary>
    /// <seealso cref="Cyritia_GetUutSercom"/>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetUutSercomCfmType
    {
        private CyritiaPrimitiveType Primitive; /* of type CyritiaPrimitiveType */
        private Byte InstNo;
        public CyritiaErrorType ErrorCode;
        public CyritiaUutSercomControlType Mode;
    }

    /// <summary>
    /// Confirms the request for retrieving the version string of an ALVOVIK 2300 instance.
    /// </summary>
    /// <seealso cref="Cyritia_GetVersion"/>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetVersionCfmType
    {
        private CyritiaPrimitiveType Primitive; /* of type CyritiaPrimitiveType */
        private Byte InstNo;
        public CyritiaErrorType ErrorCode;
        public CyritiaVersionInfoType VersionInfo;
    }

    /// <summary>
    /// Confirms the completion of the initialization process.
    /// </summary>
    /// <seealso cref="Cyritia_Init"/>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaInitCfmType
    {
        private CyritiaPrimitiveType Primitive; /* of type CyritiaPrimitiveType */
        private Byte InstNo;
        /// <summary>
        /// This reply carries only the header and the error code. Success is read from ErrorCode
        /// alone.
        /// </summary>
        public CyritiaErrorType ErrorCode;
    }

    /// <summary>
    /// Notification broadcast of a recent input level change at one of the multiple input pins.
    /// </summary>
    /// <seealso cref="Cyritia_SetupInputMonitor"/>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaInputMonitorIndType
    {
        public CyritiaPrimitiveType Primitive; /* of type CyritiaPrimitiveType */
        public byte InstNo;
        /// <summary>
        /// Source indexes follow CyritiaInputMonitorSourceType. Digital inputs are 0 to 7 and sense
        /// lines start at 8.
        /// </summary>
        public CyritiaInputMonitorSourceType Source;
        public CyritiaStateChangeType StateChange;
    }

    /// <summary>
    /// Specifies a source of an input monitoring indication.
    /// </summary>
    public enum CyritiaInputMonitorSourceType : byte
    {
        CYRITIA_MONITORSRC_DIGIN_0 = 0,
        CYRITIA_MONITORSRC_DIGIN_1 = 1,
        CYRITIA_MONITORSRC_DIGIN_2 = 2,
        CYRITIA_MONITORSRC_DIGIN_3 = 3,
        CYRITIA_MONITORSRC_DIGIN_4 = 4,
        CYRITIA_MONITORSRC_DIGIN_5 = 5,
        CYRITIA_MONITORSRC_DIGIN_6 = 6,
        CYRITIA_MONITORSRC_DIGIN_7 = 7,
        /// <summary>
        /// Sense sources are offset by 8, so SENSE_2 is 10.
        /// </summary>
        CYRITIA_MONITORSRC_SENSE_0 = 8,
        CYRITIA_MONITORSRC_SENSE_1 = 9,
        CYRITIA_MONITORSRC_SENSE_2 = 10,
        CYRITIA_MONITORSRC_SENSE_3 = 11,
        /// <summary>
        /// MICROSW is 12 here, but 4 in CyritiaInterruptNoType. Convert between the two enums by
        /// name, not by value.
        /// </summary>
        CYRITIA_MONITORSRC_MICROSW = 12,
        CYRITIA_MONITORSRC_FRONT_CONTROL_0 = 13,
        CYRITIA_MONITORSRC_FRONT_CONTROL_1 = 14,
        CYRITIA_MONITORSRC_FRONT_CONTROL_2 = 15,
        /// <summary>
        /// COUNT is one past the last valid monitor source.
        /// </summary>
        CYRITIA_MONITORSRC_COUNT = 16,
    }

    /// <summary>
    /// Notification broadcast of a recent interrupt state change.
    /// </summary>
    /// <seealso cref="Cyritia_SetInterruptSenseConfiguration"/>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaInterruptSenseIndType
    {
        private CyritiaPrimitiveType Primitive; /* of type CyritiaPrimitiveType */
        private byte InstNo;
        private CyritiaInterruptNoType Source; /* of type CyritiaInterruptNoType */
        /// <summary>
        /// A nonzero byte means a rising edge. A zero byte means a falling edge.
        /// </summary>
        private Byte Rising; /* Boolean */
        /// <summary>
        /// The timestamp is held as a raw 32-bit value.
        /// </summary>
        private UInt32 TimeStamp; /* of type CyritiaTimestampType */
    }

    /// <summary>
    /// Defines mode of settings for the Cyritia_SetInterruptSenseConfiguration service.
    /// </summary>
    /// <seealso cref="Cyritia_SetInterruptSenseConfiguration"/>
    public enum CyritiaInterruptSenseModeType : byte
    {
        /// <summary>
        /// Two-edge modes such as RISING_FALLING name the edges in the order they are sensed.
        /// </summary>
        CYRITIA_INT_SENSEMODE_RISING = 0,
        CYRITIA_INT_SENSEMODE_FALLING = 1,
        CYRITIA_INT_SENSEMODE_RISING_FALLING = 2,
        CYRITIA_INT_SENSEMODE_FALLING_RISING = 3,
        CYRITIA_INT_SENSEMODE_RISING_RISING = 4,
        CYRITIA_INT_SENSEMODE_FALLING_FALLING = 5,
        /// <summary>
        /// DISABLED is a mode value, not a flag. It stops indications for that source.
        /// </summary>
        CYRITIA_INT_SENSEMODE_DISABLED = 6,
        /// <summary>
        /// COUNT is one past the last valid sense mode.
        /// </summary>
        CYRITIA_INT_SENSEMODE_COUNT = 7,
    }

    /// <summary>
    /// Holds debug data values of different widths.
    /// </summary>
    public struct CyritiaIntf_DbgDataType
    {
        /// <summary>
        /// One field per width. A debug value is read from the field that matches its width.
        /// </summary>
        public Byte Rsuint8;
        public UInt16 Rsuint16;
        public UInt32 Rsuint32;
        /// <summary>
        /// The bool field has no fixed marshalled width set here, so this struct is not a
        /// byte-exact wire layout.
        /// </summary>
        public bool Rsbool;
    }

    /// <summary>
    /// The interface's configuration flags for one instance, as SetConfiguration stores them and
    /// GetConfiguration returns them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaIntf_CfgType
    {
        public UInt32 Flags;
    }

    /// <summary>
    /// The interface's debug settings, global to the library.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaIntf_DbgCfgType
    {
        /// <summary>
        /// Nonzero: each delivered mail is also logged to its instance's log handler as
        /// CYRITIAINTF_LOGENTRY_MAILTRACE.
        /// </summary>
        public Byte MailTrace;
    }

    /// <summary>
    /// Defines ALVOVIK log entry codes for the CYRITIA stack.
    /// </summary>
    /// <seealso cref="Cyritia_Intf_DbgMsg_FctType"/>
    /// <seealso cref="Cyritia_Intf_ErrMsg_FctType"/>
    /// <seealso cref="Cyritia_Intf_InfoMsg_FctType"/>
    /// <seealso cref="Cyritia_Intf_UartMsg_FctType"/>
    /// <seealso cref="Cyritia_Intf_WrnMsg_FctType"/>
    public enum CyritiaIntf_LogEntryType : byte
    {
        /// <summary>
        /// Severity rises from INFO to ERROR. MAILTRACE stands outside that scale.
        /// </summary>
        CYRITIAINTF_LOGENTRY_INFO = 0,
        CYRITIAINTF_LOGENTRY_WARNING = 1,
        CYRITIAINTF_LOGENTRY_ERROR = 2,
        CYRITIAINTF_LOGENTRY_MAILTRACE = 3,
    }

    /// <summary>
    /// Defines the DLL internal error codes.
    /// </summary>
    public enum CyritiaIntf_ErrorType : byte
    {
        /// <summary>
        /// Zero means success. Any other value is a failure inside the library itself, not an error
        /// reported by the station.
        /// </summary>
        CYRITIAINTF_ERROR_NONE = 0,
        CYRITIAINTF_ERROR_INIT = 1,
        CYRITIAINTF_ERROR_PORTSERVER = 2,
        CYRITIAINTF_ERROR_UNKNOWN_INST = 3,
        CYRITIAINTF_ERROR_INST_OVERFLOW = 4,
    }

    /// <summary>
    /// Defines additional status informations for an ALVOVIK 2300 instance.
    /// </summary>
    /// <para>The members are defined as follows:</para>
    /// @param ProdDate The ALVOVIK 2300 instance production date, stored internally in the user EEPROMat production site.
    /// @param MainboardSerial The ALVOVIK 2300 main board serial number. In legacy F330 boards, this is stored inside the EEPROM.
    /// @param HwVersion ALVOVIK 2300 hardware version.
    /// @param TestVersion ALVOVIK 2300 test software version.
    /// @seealso Cyritia_GetManufacturerInfo
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaManufacturerInfoType
    {
        /// <summary>
        /// With Pack = 1 these fields follow one another with no padding, in the order stored on
        /// the device.
        /// </summary>
        public CyritiaDateType ProdDate;
        public UInt32 MainboardSerial;
        public UInt16 HwVersion;
        public UInt16 TestVersion;
    }

    /// <summary>
    /// Define the use of the correct ALVOVIK 2300 default mode, that can be selected in certain manufacturing applications.
    /// </summary>
    /// <seealso cref="Cyritia_SetAccessMode"/>
    /// <seealso cref="Cyritia_WriteUserdata"/>
    public enum CyritiaNvsDefaultModeType : byte
    {
        /// <summary>
        /// USER and FACTORY select which set of defaults is used. COUNT is one past the last valid
        /// mode.
        /// </summary>
        CYRITIA_NVS_DEFAULTMODE_USER = 0,
        CYRITIA_NVS_DEFAULTMODE_FACTORY = 1,
        CYRITIA_NVS_DEFAULTMODE_COUNT = 2,
    }
    #endregion
    #endregion
}
