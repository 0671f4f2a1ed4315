/*
 * Stand-in for the ALVOVIK 2300 station's interface library CyritiaPcIntf.dll and for the station
 * behind it, which can't be had here. It exports the functions that CYRITIAInstrumentClass calls,
 * with the names and argument widths of Externs.cs; its structs mirror the C# records byte for
 * byte (instrument messages are packed, a Size = 9 record is 9 bytes). CyritiaIntf.c holds the
 * interface (instances, mails, handlers, texts), CyritiaStation.c the station. Calls are expected
 * from one thread at a time.
 */
#ifndef CYRITIA_PC_INTF_H
#define CYRITIA_PC_INTF_H

#include <stdint.h>

typedef int32_t BOOL;  /* a [MarshalAs(UnmanagedType.Bool)] bool: four bytes */

/* CyritiaPrimitiveType, one X(name, value) a primitive; a request's confirm is the request + 1. */
#define CYRITIA_PRIMITIVES(X) \
    X(CYRITIA_GET_ADC_REQ, 0x5001) \
    X(CYRITIA_GET_ADC_CFM, 0x5002) \
    X(CYRITIA_SET_ADC0_ROUTE_REQ, 0x5003) \
    X(CYRITIA_SET_ADC0_ROUTE_CFM, 0x5004) \
    X(CYRITIA_GET_AUDIOLVL_REQ, 0x5010) \
    X(CYRITIA_GET_AUDIOLVL_CFM, 0x5011) \
    X(CYRITIA_GET_DISTORTION_REQ, 0x5012) \
    X(CYRITIA_GET_DISTORTION_CFM, 0x5013) \
    X(CYRITIA_SET_DAC_REQ, 0x5020) \
    X(CYRITIA_SET_DAC_CFM, 0x5021) \
    X(CYRITIA_GET_DAC_REQ, 0x5022) \
    X(CYRITIA_GET_DAC_CFM, 0x5023) \
    X(CYRITIA_SET_AUDIO_GENERATOR_REQ, 0x5030) \
    X(CYRITIA_SET_AUDIO_GENERATOR_CFM, 0x5031) \
    X(CYRITIA_SET_PWM_GENERATOR_REQ, 0x5040) \
    X(CYRITIA_SET_PWM_GENERATOR_CFM, 0x5041) \
    X(CYRITIA_GET_PWM_GENERATOR_REQ, 0x5042) \
    X(CYRITIA_GET_PWM_GENERATOR_CFM, 0x5043) \
    X(CYRITIA_GET_INTERRUPT_INPUT_REQ, 0x5050) \
    X(CYRITIA_GET_INTERRUPT_INPUT_CFM, 0x5051) \
    X(CYRITIA_GET_INTERRUPT_INPUTS_REQ, 0x5052) \
    X(CYRITIA_GET_INTERRUPT_INPUTS_CFM, 0x5053) \
    X(CYRITIA_SET_INTERRUPT_SENSE_REQ, 0x5054) \
    X(CYRITIA_SET_INTERRUPT_SENSE_CFM, 0x5055) \
    X(CYRITIA_GET_INTERRUPT_SENSE_REQ, 0x5056) \
    X(CYRITIA_GET_INTERRUPT_SENSE_CFM, 0x5057) \
    X(CYRITIA_INTERRUPT_SENSE_IND, 0x5058) \
    X(CYRITIA_SET_RF_SWITCH_REQ, 0x5060) \
    X(CYRITIA_SET_RF_SWITCH_CFM, 0x5061) \
    X(CYRITIA_GET_RF_SWITCH_REQ, 0x5062) \
    X(CYRITIA_GET_RF_SWITCH_CFM, 0x5063) \
    X(CYRITIA_SET_RELAY_REQ, 0x5190) \
    X(CYRITIA_SET_RELAY_CFM, 0x5191) \
    X(CYRITIA_GET_RELAY_REQ, 0x5192) \
    X(CYRITIA_GET_RELAY_CFM, 0x5193) \
    X(CYRITIA_SET_RELAYS_REQ, 0x5194) \
    X(CYRITIA_SET_RELAYS_CFM, 0x5195) \
    X(CYRITIA_GET_RELAYS_REQ, 0x5196) \
    X(CYRITIA_GET_RELAYS_CFM, 0x5197) \
    X(CYRITIA_SET_OUTPUT_REQ, 0x51A0) \
    X(CYRITIA_SET_OUTPUT_CFM, 0x51A1) \
    X(CYRITIA_GET_OUTPUT_REQ, 0x51A2) \
    X(CYRITIA_GET_OUTPUT_CFM, 0x51A3) \
    X(CYRITIA_SET_OUTPUTS_REQ, 0x51A4) \
    X(CYRITIA_SET_OUTPUTS_CFM, 0x51A5) \
    X(CYRITIA_GET_OUTPUTS_REQ, 0x51A6) \
    X(CYRITIA_GET_OUTPUTS_CFM, 0x51A7) \
    X(CYRITIA_GET_INPUT_REQ, 0x5090) \
    X(CYRITIA_GET_INPUT_CFM, 0x5091) \
    X(CYRITIA_GET_INPUTS_REQ, 0x5092) \
    X(CYRITIA_GET_INPUTS_CFM, 0x5093) \
    X(CYRITIA_SET_AIRVALVE_REQ, 0x50A0) \
    X(CYRITIA_SET_AIRVALVE_CFM, 0x50A1) \
    X(CYRITIA_GET_AIRVALVE_REQ, 0x50A2) \
    X(CYRITIA_GET_AIRVALVE_CFM, 0x50A3) \
    X(CYRITIA_SET_MAGNET_REQ, 0x50A4) \
    X(CYRITIA_SET_MAGNET_CFM, 0x50A5) \
    X(CYRITIA_GET_MAGNET_REQ, 0x50A6) \
    X(CYRITIA_GET_MAGNET_CFM, 0x50A7) \
    X(CYRITIA_SET_FRONT_LED_REQ, 0x50A8) \
    X(CYRITIA_SET_FRONT_LED_CFM, 0x50A9) \
    X(CYRITIA_GET_FRONT_LED_REQ, 0x50AA) \
    X(CYRITIA_GET_FRONT_LED_CFM, 0x50AB) \
    X(CYRITIA_SET_FRONT_LEDS_REQ, 0x50AC) \
    X(CYRITIA_SET_FRONT_LEDS_CFM, 0x50AD) \
    X(CYRITIA_GET_FRONT_LEDS_REQ, 0x50AE) \
    X(CYRITIA_GET_FRONT_LEDS_CFM, 0x50AF) \
    X(CYRITIA_SET_FIXTURE_CONTROL_REQ, 0x50B0) \
    X(CYRITIA_SET_FIXTURE_CONTROL_CFM, 0x50B1) \
    X(CYRITIA_GET_FIXTURE_CONTROL_REQ, 0x50B2) \
    X(CYRITIA_GET_FIXTURE_CONTROL_CFM, 0x50B3) \
    X(CYRITIA_SET_FIXTURE_CONTROLS_REQ, 0x50B4) \
    X(CYRITIA_SET_FIXTURE_CONTROLS_CFM, 0x50B5) \
    X(CYRITIA_GET_FIXTURE_CONTROLS_REQ, 0x50B6) \
    X(CYRITIA_GET_FIXTURE_CONTROLS_CFM, 0x50B7) \
    X(CYRITIA_SET_USB_CONTROL_REQ, 0x50C0) \
    X(CYRITIA_SET_USB_CONTROL_CFM, 0x50C1) \
    X(CYRITIA_GET_USB_CONTROL_REQ, 0x50C2) \
    X(CYRITIA_GET_USB_CONTROL_CFM, 0x50C3) \
    X(CYRITIA_SET_UUT_SERCOM_REQ, 0x50D0) \
    X(CYRITIA_SET_UUT_SERCOM_CFM, 0x50D1) \
    X(CYRITIA_GET_UUT_SERCOM_REQ, 0x50D2) \
    X(CYRITIA_GET_UUT_SERCOM_CFM, 0x50D3) \
    X(CYRITIA_SET_SCB_BUS_CFG_REQ, 0x50E0) \
    X(CYRITIA_SET_SCB_BUS_CFG_CFM, 0x50E1) \
    X(CYRITIA_GET_SCB_BUS_CFG_REQ, 0x50E2) \
    X(CYRITIA_GET_SCB_BUS_CFG_CFM, 0x50E3) \
    X(CYRITIA_WRITE_SCB_BUS_REQ, 0x50E4) \
    X(CYRITIA_WRITE_SCB_BUS_CFM, 0x50E5) \
    X(CYRITIA_SET_PSU_SWITCH_REQ, 0x5100) \
    X(CYRITIA_SET_PSU_SWITCH_CFM, 0x5101) \
    X(CYRITIA_GET_PSU_SWITCH_REQ, 0x5102) \
    X(CYRITIA_GET_PSU_SWITCH_CFM, 0x5103) \
    X(CYRITIA_SET_PSU_SELECTION_REQ, 0x5104) \
    X(CYRITIA_SET_PSU_SELECTION_CFM, 0x5105) \
    X(CYRITIA_GET_PSU_SELECTION_REQ, 0x5106) \
    X(CYRITIA_GET_PSU_SELECTION_CFM, 0x5107) \
    X(CYRITIA_SET_PSU_VOLTAGE_REQ, 0x5108) \
    X(CYRITIA_SET_PSU_VOLTAGE_CFM, 0x5109) \
    X(CYRITIA_GET_PSU_VOLTAGE_REQ, 0x510A) \
    X(CYRITIA_GET_PSU_VOLTAGE_CFM, 0x510B) \
    X(CYRITIA_SET_PSU_CURRENT_REQ, 0x510C) \
    X(CYRITIA_SET_PSU_CURRENT_CFM, 0x510D) \
    X(CYRITIA_GET_PSU_CURRENT_REQ, 0x510E) \
    X(CYRITIA_GET_PSU_CURRENT_CFM, 0x510F) \
    X(CYRITIA_GET_PSU_AVG_CURRENT_REQ, 0x5110) \
    X(CYRITIA_GET_PSU_AVG_CURRENT_CFM, 0x5111) \
    X(CYRITIA_GET_PSU_PEAK_CURRENT_REQ, 0x5112) \
    X(CYRITIA_GET_PSU_PEAK_CURRENT_CFM, 0x5113) \
    X(CYRITIA_PSU_OVERCURRENT_IND, 0x5114) \
    X(CYRITIA_RESET_PSU_CURRENTLIM_REQ, 0x5115) \
    X(CYRITIA_RESET_PSU_CURRENTLIM_CFM, 0x5116) \
    X(CYRITIA_SET_PULSE_REQ, 0x5120) \
    X(CYRITIA_SET_PULSE_CFM, 0x5121) \
    X(CYRITIA_GET_PULSE_REQ, 0x5122) \
    X(CYRITIA_GET_PULSE_CFM, 0x5123) \
    X(CYRITIA_SET_PULSE_PATTERN_REQ, 0x5124) \
    X(CYRITIA_SET_PULSE_PATTERN_CFM, 0x5125) \
    X(CYRITIA_GET_PULSE_PATTERN_REQ, 0x5126) \
    X(CYRITIA_GET_PULSE_PATTERN_CFM, 0x5127) \
    X(CYRITIA_SET_INPUT_MONITOR_REQ, 0x5130) \
    X(CYRITIA_SET_INPUT_MONITOR_CFM, 0x5131) \
    X(CYRITIA_GET_INPUT_MONITOR_REQ, 0x5132) \
    X(CYRITIA_GET_INPUT_MONITOR_CFM, 0x5133) \
    X(CYRITIA_INPUT_MONITOR_IND, 0x5134) \
    X(CYRITIA_FWU_OUTDATED_IND, 0x5140) \
    X(CYRITIA_SYSTEM_INFO_IND, 0x5141) \
    X(CYRITIA_INIT_REQ, 0x5079) \
    X(CYRITIA_INIT_CFM, 0x507A) \
    X(CYRITIA_RESET_REQ, 0x5152) \
    X(CYRITIA_GET_STATUS_REQ, 0x507C) \
    X(CYRITIA_GET_STATUS_CFM, 0x507D) \
    X(CYRITIA_GET_VERSION_REQ, 0x507E) \
    X(CYRITIA_GET_VERSION_CFM, 0x507F) \
    X(CYRITIA_GET_FIRMWARE_INFO_REQ, 0x5080) \
    X(CYRITIA_GET_FIRMWARE_INFO_CFM, 0x5081) \
    X(CYRITIA_GET_INSERT_INFO_REQ, 0x5159) \
    X(CYRITIA_GET_INSERT_INFO_CFM, 0x515A) \
    X(CYRITIA_SET_INSERT_INFO_REQ, 0x515B) \
    X(CYRITIA_SET_INSERT_INFO_CFM, 0x515C) \
    X(CYRITIA_SET_SERIALNO_REQ, 0x5161) \
    X(CYRITIA_SET_SERIALNO_CFM, 0x5162) \
    X(CYRITIA_GET_SERIALNO_REQ, 0x5163) \
    X(CYRITIA_GET_SERIALNO_CFM, 0x5164) \
    X(CYRITIA_GET_MANUFACTURER_INFO_REQ, 0x5165) \
    X(CYRITIA_GET_MANUFACTURER_INFO_CFM, 0x5166) \
    X(CYRITIA_GET_TEMPERATURE_REQ, 0x5167) \
    X(CYRITIA_GET_TEMPERATURE_CFM, 0x5168) \
    X(CYRITIA_WRITE_USERDATA_REQ, 0x5169) \
    X(CYRITIA_WRITE_USERDATA_CFM, 0x516A) \
    X(CYRITIA_READ_USERDATA_REQ, 0x516B) \
    X(CYRITIA_READ_USERDATA_CFM, 0x516C) \
    X(CYRITIA_SET_FEATURE_ACCESS_REQ, 0x516D) \
    X(CYRITIA_SET_FEATURE_ACCESS_CFM, 0x516E) \
    X(CYRITIA_GET_FEATURE_ACCESS_REQ, 0x516F) \
    X(CYRITIA_GET_FEATURE_ACCESS_CFM, 0x5170) \
    X(CYRITIA_SET_ACCESS_MODE_REQ, 0x5171) \
    X(CYRITIA_SET_ACCESS_MODE_CFM, 0x5172) \
    X(CYRITIA_GET_ACCESS_MODE_REQ, 0x5173) \
    X(CYRITIA_GET_ACCESS_MODE_CFM, 0x5174) \
    X(CYRITIA_GET_TEST_COUNTER_REQ, 0x5175) \
    X(CYRITIA_GET_TEST_COUNTER_CFM, 0x5176) \
    X(CYRITIA_DBG_SET_ATTENUATOR_REQ, 0x5180) \
    X(CYRITIA_DBG_SET_ATTENUATOR_CFM, 0x5181) \
    X(CYRITIA_DBG_READ_ADC_REQ, 0x5182) \
    X(CYRITIA_DBG_READ_ADC_CFM, 0x5183) \
    X(CYRITIA_DBG_SET_DAC_REQ, 0x5184) \
    X(CYRITIA_DBG_SET_DAC_CFM, 0x5185) \
    X(CYRITIA_DBG_WRITE_OUTPUT_EXPANDER_REQ, 0x5186) \
    X(CYRITIA_DBG_WRITE_OUTPUT_EXPANDER_CFM, 0x5187) \
    X(CYRITIA_DBG_READ_OUTPUT_EXPANDER_REQ, 0x5188) \
    X(CYRITIA_DBG_READ_OUTPUT_EXPANDER_CFM, 0x5189) \
    X(CYRITIA_DBG_READ_INPUT_EXPANDER_REQ, 0x518A) \
    X(CYRITIA_DBG_READ_INPUT_EXPANDER_CFM, 0x518B) \
    X(CYRITIA_PRIMITIVE_COUNT, 0x518C)

typedef enum
{
#define CYRITIA_PRIMITIVE_ENUM(Name, Value) Name = Value,
    CYRITIA_PRIMITIVES(CYRITIA_PRIMITIVE_ENUM)
#undef CYRITIA_PRIMITIVE_ENUM
    CYRITIA_RESET_IND = 0x5000
} CyritiaPrimitiveEnum;
typedef uint16_t CyritiaPrimitiveType;

typedef uint8_t CyritiaErrorType;
enum
{
    CYRITIA_ERR_NO_ERROR = 0x00, CYRITIA_ERR_UNSUPPORTED = 0x01, CYRITIA_ERR_BUSY = 0x02,
    CYRITIA_ERR_TIMEOUT = 0x03, CYRITIA_ERR_RANGE = 0x04, CYRITIA_ERR_NO_ACCESS = 0x05,
    CYRITIA_ERR_AUTHENTICATION = 0x06, CYRITIA_ERR_VERSION = 0x07, CYRITIA_ERR_SYSINT_FAULT = 0x08
};

typedef uint8_t CyritiaIntf_ErrorType;
enum
{
    CYRITIAINTF_ERROR_NONE = 0, CYRITIAINTF_ERROR_INIT = 1, CYRITIAINTF_ERROR_PORTSERVER = 2,
    CYRITIAINTF_ERROR_UNKNOWN_INST = 3, CYRITIAINTF_ERROR_INST_OVERFLOW = 4
};

typedef uint8_t CyritiaIntf_LogEntryType;
enum { CYRITIAINTF_LOGENTRY_MAILTRACE = 3 };

/* The COUNT of each selector type: a selector at or past it is answered with CYRITIA_ERR_RANGE. */
enum
{
    CYRITIA_ADCCFG_COUNT = 0x44, CYRITIA_AUDIO_INPUT_COUNT = 3, CYRITIA_AUDIOLVLMESS_MODE_COUNT = 2,
    CYRITIA_DISTORTIONMESS_MODE_COUNT = 1, CYRITIA_DAC_CHANNEL_COUNT = 2,
    CYRITIA_AUDIOGEN_CHANNEL_COUNT = 5, CYRITIA_INTERRUPT_NO_COUNT = 8,
    CYRITIA_INT_SENSEMODE_COUNT = 7, CYRITIA_RELAYNO_COUNT = 8, CYRITIA_OUTPUTNO_COUNT = 16,
    CYRITIA_INPUTNO_COUNT = 8, CYRITIA_MONITORSRC_COUNT = 16, CYRITIA_STATE_CHANGE_COUNT = 4,
    CYRITIA_FRONT_LEDNO_COUNT = 3, CYRITIA_FIXTURE_CONTROL_MASK_COUNT = 4,
    CYRITIA_USB_CONTROL_COUNT = 2, CYRITIA_UUT_SERCOM_COUNT = 3,
    CYRITIA_PEAK_CURRENT_RANGE_COUNT = 5, CYRITIA_PEAK_CURRENT_MESSTIME_COUNT = 4,
    CYRITIA_PULSEDEST_COUNT = 35, CYRITIA_PULSEMODE_COUNT = 17, CYRITIA_FIRMWARE_COUNT = 13,
    CYRITIA_TESTCOUNTER_COUNT = 3, CYRITIA_FEATURE_COUNT = 2, CYRITIA_ACCESS_MODE_COUNT = 3,
    CYRITIA_EXPANDER_NO_COUNT = 3
};
enum { CYRITIA_PULSEMODE_OFF = 0, CYRITIA_PULSEMODE_ON = 1 };
enum { CYRITIA_ACCESS_MODE_USER = 0 };
enum { CYRITIA_FIRMWARE_DLL = 11 };
/* Pulse destinations: the digital outputs, then relays, front LEDs and fixture controls. */
enum
{
    CYRITIA_PULSEDEST_RELAY_0 = 16, CYRITIA_PULSEDEST_FRONT_LED_0 = 24,
    CYRITIA_PULSEDEST_FIXTURE_CONTROL_0 = 27
};

#pragma pack(push, 1)

typedef struct { uint8_t Text[16]; } CyritiaVersionStrType;
typedef struct { uint8_t Text[16]; } CyritiaVersionLabelType;
typedef struct { uint8_t Data[32]; } CyritiaUserDataType;
typedef struct { uint8_t Text[8]; } CyritiaPasswordType;
typedef struct { uint8_t Initialized; } CyritiaStatusType;
typedef struct { uint32_t Pattern; uint8_t Length; } CyritiaPulsePatternDefinitionType;
typedef struct { uint8_t Speed; uint8_t Mode; } CyritiaScbBusCfgType;
typedef struct { uint8_t Year, Month, Day, Hour, Minute; } CyritiaDateType;
typedef struct { uint16_t VersionNo; CyritiaVersionStrType VersionStr; } CyritiaVersionInfoType;
typedef struct
{
    CyritiaDateType ProdDate;
    uint32_t MainboardSerial;
    uint16_t HwVersion;
    uint16_t TestVersion;
} CyritiaManufacturerInfoType;

typedef struct { uint32_t Flags; } CyritiaIntf_CfgType;
typedef struct { uint8_t MailTrace; } CyritiaIntf_DbgCfgType;

/* One mail as it arrives: its primitive, then the rest of the confirm (sizeof is 40). */
typedef struct { CyritiaPrimitiveType Primitive; uint8_t Data[38]; } CyritiaMailType;
typedef struct { CyritiaPrimitiveType Primitive; CyritiaErrorType ErrorCode; } CyritiaEmptyMailType;
/* CyritiaResetReqType: the layout of the CYRITIA_RESET_IND mail. */
typedef struct { CyritiaPrimitiveType Primitive; uint8_t InstNo; } CyritiaResetReqType;

/* The confirm every Set...Cfm record is, and that every other confirm starts with. */
typedef struct { CyritiaPrimitiveType Primitive; uint8_t InstNo; CyritiaErrorType ErrorCode; } CyritiaCfmType;
/* The Size = 9 confirms of one byte (GetRelay, GetRelays, GetOutput, GetInput(s), GetStatus, ...). */
typedef struct { CyritiaCfmType Cfm; uint8_t Value; uint8_t Pad[4]; } CyritiaGetByteCfmType;
/* The Size = 9 confirms of 16 bits (GetOutputs, GetRfSwitch, GetPsuPeakCurrent, DbgRead...). */
typedef struct { CyritiaCfmType Cfm; uint16_t Value; uint8_t Pad[3]; } CyritiaGetWordCfmType;
/* The confirms of one 32-bit value (GetAdc, GetDac, GetTestCounter). */
typedef struct { CyritiaCfmType Cfm; int32_t Value; } CyritiaGetValueCfmType;

typedef struct { CyritiaCfmType Cfm; int32_t Value; int32_t PeakValue; } CyritiaGetAudiolvlCfmType;
typedef struct { CyritiaCfmType Cfm; int16_t Distortion; int32_t PeakValue; } CyritiaGetDistortionCfmType;
typedef struct { CyritiaCfmType Cfm; uint8_t Ratio; uint32_t Frequency; } CyritiaGetPwmGeneratorCfmType;
typedef struct
{
    CyritiaCfmType Cfm;
    uint8_t StateChangeMode;
    uint8_t ActiveLow;
    uint8_t DebounceTime;
    uint8_t Pad[2];
} CyritiaGetInputMonitorCfmType;
typedef struct { CyritiaCfmType Cfm; int16_t Voltage_Set, Voltage_Out, Voltage_SwMode; } CyritiaGetPsuVoltageCfmType;
/* CyritiaGetPsuCurrentCfmType and CyritiaGetPsuAvgCurrentCfmType */
typedef struct
{
    CyritiaCfmType Cfm;
    uint8_t Range;
    int16_t Current_Set, Current, Current_Fraction, Adc;
} CyritiaGetPsuCurrentCfmType;
typedef struct { CyritiaCfmType Cfm; CyritiaPulsePatternDefinitionType Pattern; } CyritiaGetPulsePatternCfmType;
typedef struct { CyritiaCfmType Cfm; CyritiaScbBusCfgType Cfg; uint8_t Pad[3]; } CyritiaGetScbBusCfgCfmType;
typedef struct { CyritiaCfmType Cfm; int32_t Data; uint8_t BitCount; } CyritiaWriteScbBusCfmType;
typedef struct { CyritiaCfmType Cfm; CyritiaVersionInfoType VersionInfo; } CyritiaGetVersionCfmType;
typedef struct
{
    CyritiaCfmType Cfm;
    CyritiaDateType LinkDate;
    CyritiaVersionLabelType VersionLabel;
} CyritiaGetFirmwareInfoCfmType;
typedef struct
{
    CyritiaCfmType Cfm;
    uint8_t ByteCount;
    CyritiaUserDataType Data;
} CyritiaReadUserdataCfmType;
typedef struct { CyritiaCfmType Cfm; uint32_t PrimSerialNo; uint32_t SecSerialNo; } CyritiaGetSerialnoCfmType;
typedef struct { CyritiaCfmType Cfm; CyritiaManufacturerInfoType Info; } CyritiaGetManufacturerInfoCfmType;
typedef struct
{
    CyritiaCfmType Cfm;
    uint32_t TypeInfo;
    uint16_t Id;
    CyritiaVersionInfoType VersionInfo;
} CyritiaGetInsertInfoCfmType;

#pragma pack(pop)

/* What the interface hands the station (CyritiaIntf.c). */
typedef struct CyritiaStationType CyritiaStationType;
/* The station of an open instance, or 0 after the default error handler was told of the unknown
   instance. */
CyritiaStationType* CyritiaIntf_Station(uint8_t InstNo, const char* FuncName);
/* A mail of Length bytes to the instance: its handler for the primitive, else its queue. */
void CyritiaIntf_SendMail(uint8_t InstNo, const void* Mail, uint16_t Length);
uint16_t CyritiaIntf_GetDllVersion(void);

/* What the station hands the interface (CyritiaStation.c). */
CyritiaStationType* CyritiaStation_Create(void);
/* Stages a firmware update: a reset makes NewVersion the running version. */
void CyritiaStation_StageFwu(CyritiaStationType* Station, uint16_t NewVersion);
/* 1 while an update is staged, with the running and the staged version. */
int CyritiaStation_CheckFwu(const CyritiaStationType* Station, uint16_t* CurVer, uint16_t* NewVer);

#endif
