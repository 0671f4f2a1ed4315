/*
 * Stand-in for the ALVOVIK 2300 station behind each instance of CyritiaPcIntf.dll. Each request is
 * one operation: its Cyritia..._Blocking form returns the confirm, its SendCyritia...Req form
 * delivers the same confirm as a mail. The station keeps what it is told; what it measures comes
 * from SendCyritiaSetSimCfgReq (a reading never given is 0). A selector past its COUNT, or user data
 * past the memory, is answered with CYRITIA_ERR_RANGE. It knows no password, so feature access and
 * the ADMIN and MANUFACTURER access modes are always refused. A reset returns what is kept to its
 * power-on state, but for the records in the station's memory (firmware, serial numbers, insert
 * info, test counters, user data) and the readings. See CyritiaPcIntf.h.
 */
#include "CyritiaPcIntf.h"

#include <stddef.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define CYRITIA_STATION_VERSION 0x0200
#define CYRITIA_USERDATA_SIZE   256
#define CYRITIA_MAX_SIM         64

/* Sends the confirm that Call returns to InstNo as a mail. */
#define SEND(InstNo, Call) do { __typeof__(Call) cfm = (Call); CyritiaIntf_SendMail(InstNo, &cfm, sizeof cfm); } while (0)

struct CyritiaStationType
{
    /* Cleared by a reset: */
    CyritiaStatusType Status;
    uint8_t Adc0RouteInternal;
    int32_t Dac[CYRITIA_DAC_CHANNEL_COUNT];
    uint8_t AudioGenChannel;
    int32_t AudioGenFrequency;
    int32_t AudioGenLevel;
    uint8_t PwmRatio;
    uint32_t PwmFrequency;
    uint8_t InterruptSense[CYRITIA_INTERRUPT_NO_COUNT];
    uint8_t InterruptContinous;
    uint16_t RfSwitch;
    uint8_t RfDirectMode;
    /* Digital outputs, relays, front LEDs, fixture and expansion controls, by pulse destination. */
    uint8_t PulseMode[CYRITIA_PULSEDEST_COUNT];
    CyritiaPulsePatternDefinitionType PulsePattern[CYRITIA_PULSEMODE_COUNT];
    uint8_t MonitorStateChangeMode[CYRITIA_MONITORSRC_COUNT];
    uint8_t MonitorActiveLow[CYRITIA_MONITORSRC_COUNT];
    uint8_t MonitorDebounceTime[CYRITIA_MONITORSRC_COUNT];
    uint8_t MagnetActive;
    uint8_t MagnetAutoDeactive;
    uint8_t AirvalveActive;
    uint8_t UsbControl[CYRITIA_USB_CONTROL_COUNT];
    uint8_t UutSercom;
    uint8_t PsuSwitch;
    uint8_t PsuInternal;
    int16_t PsuVoltage;
    int16_t PsuCurrent;
    uint8_t PsuCurrentRange;
    CyritiaScbBusCfgType ScbBusCfg;
    uint8_t Attenuator[CYRITIA_AUDIO_INPUT_COUNT];
    uint16_t DbgDac[2];
    uint16_t OutputExpander[CYRITIA_EXPANDER_NO_COUNT];
    /* Kept over a reset: */
    uint16_t RunningVersion;
    uint16_t FwuVersion;
    uint8_t FwuStaged;
    uint32_t Serialno[2][2];
    uint32_t InsertTypeInfo[2];
    uint16_t InsertId[2];
    CyritiaVersionInfoType InsertVersionInfo[2];
    uint32_t TestCounter[CYRITIA_TESTCOUNTER_COUNT];
    uint8_t Userdata[2][CYRITIA_USERDATA_SIZE];
    int SimCount;
    CyritiaPrimitiveType SimPrimitive[CYRITIA_MAX_SIM];
    int16_t SimMode[CYRITIA_MAX_SIM];
    int32_t SimData[CYRITIA_MAX_SIM];
};

CyritiaStationType* CyritiaStation_Create(void)
{
    CyritiaStationType* station = calloc(1, sizeof *station);
    station->RunningVersion = CYRITIA_STATION_VERSION;
    return station;
}

void CyritiaStation_StageFwu(CyritiaStationType* Station, uint16_t NewVersion)
{
    Station->FwuVersion = NewVersion;
    Station->FwuStaged = 1;
}

int CyritiaStation_CheckFwu(const CyritiaStationType* Station, uint16_t* CurVer, uint16_t* NewVer)
{
    *CurVer = Station->RunningVersion;
    *NewVer = Station->FwuStaged ? Station->FwuVersion : Station->RunningVersion;
    return Station->FwuStaged;
}

/* Fills the confirm header of Request; the station, or 0 with CYRITIA_ERR_TIMEOUT. */
static CyritiaStationType* Begin(CyritiaCfmType* Cfm, uint8_t InstNo, CyritiaPrimitiveType Request, const char* FuncName)
{
    CyritiaStationType* station = CyritiaIntf_Station(InstNo, FuncName);
    Cfm->Primitive = Request + 1;
    Cfm->InstNo = InstNo;
    Cfm->ErrorCode = station ? CYRITIA_ERR_NO_ERROR : CYRITIA_ERR_TIMEOUT;
    return station;
}

/* 1 when Selector is below Count; else sets CYRITIA_ERR_RANGE. */
static int InRange(CyritiaCfmType* Cfm, unsigned Selector, unsigned Count)
{
    if (Selector >= Count)
    {
        Cfm->ErrorCode = CYRITIA_ERR_RANGE;
    }
    return Cfm->ErrorCode == CYRITIA_ERR_NO_ERROR;
}

/* The reading that SendCyritiaSetSimCfgReq gave for Request and Mode, else 0. */
static int32_t Sim(const CyritiaStationType* Station, CyritiaPrimitiveType Request, int16_t Mode)
{
    for (int i = 0; i < Station->SimCount; i++)
    {
        if (Station->SimPrimitive[i] == Request && Station->SimMode[i] == Mode)
        {
            return Station->SimData[i];
        }
    }
    return 0;
}

/* Bit i of the result: destination First + i is not off. */
static uint16_t GetBits(const CyritiaStationType* Station, int First, int Count)
{
    uint16_t bits = 0;
    for (int i = 0; i < Count; i++)
    {
        bits |= (Station->PulseMode[First + i] != CYRITIA_PULSEMODE_OFF) << i;
    }
    return bits;
}

/* Switches destination First + i on or off by bit i of State, where bit i of Mask is set. */
static void SetBits(CyritiaStationType* Station, int First, int Count, uint16_t Mask, uint16_t State)
{
    for (int i = 0; i < Count; i++)
    {
        if (Mask >> i & 1)
        {
            Station->PulseMode[First + i] = State >> i & 1 ? CYRITIA_PULSEMODE_ON : CYRITIA_PULSEMODE_OFF;
        }
    }
}

static void FormatVersion(uint8_t Text[16], const char* Prefix, uint16_t Version)
{
    char text[17];
    snprintf(text, sizeof text, "%s%u.%02u", Prefix, Version >> 8, Version & 0xFF);
    memcpy(Text, text, 16);
}

/* ---- Start-up and identity ---- */

CyritiaCfmType CyritiaInit_Blocking(uint8_t Instance, uint16_t Version)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, Instance, CYRITIA_INIT_REQ, __func__);
    if (station && Version < station->RunningVersion)
    {
        cfm.ErrorCode = CYRITIA_ERR_VERSION;
    }
    else if (station)
    {
        station->Status.Initialized = 1;
    }
    return cfm;
}

void SendCyritiaInitReq(uint8_t InstNo, uint16_t Version)
{
    SEND(InstNo, CyritiaInit_Blocking(InstNo, Version));
}

/* Back to the power-on state; a staged firmware update becomes the running version. */
void SendCyritiaResetReq(uint8_t InstNo)
{
    CyritiaStationType* station = CyritiaIntf_Station(InstNo, __func__);
    if (!station)
    {
        return;
    }
    memset(station, 0, offsetof(CyritiaStationType, RunningVersion));
    if (station->FwuStaged)
    {
        station->RunningVersion = station->FwuVersion;
        station->FwuStaged = 0;
    }
    CyritiaResetReqType mail = { CYRITIA_RESET_IND, InstNo };
    CyritiaIntf_SendMail(InstNo, &mail, sizeof mail);
}

CyritiaGetByteCfmType CyritiaGetStatus_Blocking(uint8_t InstNo)
{
    CyritiaGetByteCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, CYRITIA_GET_STATUS_REQ, __func__);
    if (station)
    {
        cfm.Value = station->Status.Initialized;
    }
    return cfm;
}

void SendCyritiaGetStatusReq(uint8_t InstNo)
{
    SEND(InstNo, CyritiaGetStatus_Blocking(InstNo));
}

/* The DLL's version for CYRITIA_FIRMWARE_DLL, else the station's running version. */
CyritiaGetVersionCfmType CyritiaGetVersion_Blocking(uint8_t Instance, uint8_t Firmware)
{
    CyritiaGetVersionCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, Instance, CYRITIA_GET_VERSION_REQ, __func__);
    if (station && InRange(&cfm.Cfm, Firmware, CYRITIA_FIRMWARE_COUNT))
    {
        cfm.VersionInfo.VersionNo = Firmware == CYRITIA_FIRMWARE_DLL ? CyritiaIntf_GetDllVersion() : station->RunningVersion;
        FormatVersion(cfm.VersionInfo.VersionStr.Text, "", cfm.VersionInfo.VersionNo);
    }
    return cfm;
}

void SendCyritiaGetVersionReq(uint8_t InstNo, uint8_t Firmware)
{
    SEND(InstNo, CyritiaGetVersion_Blocking(InstNo, Firmware));
}

/* The stand-in has no link date; its label names the running version. */
CyritiaGetFirmwareInfoCfmType CyritiaGetFirmwareInfo_Blocking(uint8_t InstNo)
{
    CyritiaGetFirmwareInfoCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, CYRITIA_GET_FIRMWARE_INFO_REQ, __func__);
    if (station)
    {
        FormatVersion(cfm.VersionLabel.Text, "V", station->RunningVersion);
    }
    return cfm;
}

void SendCyritiaGetFirmwareInfoReq(uint8_t InstNo)
{
    SEND(InstNo, CyritiaGetFirmwareInfo_Blocking(InstNo));
}

/* ---- ADC, audio measurement, signal sources ---- */

CyritiaGetValueCfmType CyritiaGetAdc_Blocking(uint8_t Instance, uint8_t Cfg)
{
    CyritiaGetValueCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, Instance, CYRITIA_GET_ADC_REQ, __func__);
    if (station && InRange(&cfm.Cfm, Cfg, CYRITIA_ADCCFG_COUNT))
    {
        cfm.Value = Sim(station, CYRITIA_GET_ADC_REQ, Cfg);
    }
    return cfm;
}

void SendCyritiaGetAdcReq(uint8_t InstNo, uint8_t Cfg)
{
    SEND(InstNo, CyritiaGetAdc_Blocking(InstNo, Cfg));
}

CyritiaCfmType CyritiaSetAdc0Route_Blocking(uint8_t Instance, BOOL UseInternal)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, Instance, CYRITIA_SET_ADC0_ROUTE_REQ, __func__);
    if (station)
    {
        station->Adc0RouteInternal = UseInternal != 0;
    }
    return cfm;
}

void SendCyritiaSetAdc0RouteReq(uint8_t InstNo, BOOL UseAdc)
{
    SEND(InstNo, CyritiaSetAdc0Route_Blocking(InstNo, UseAdc));
}

/* Value is the reading for the input; the stand-in gives no peak. */
CyritiaGetAudiolvlCfmType CyritiaGetAudiolvl_Blocking(uint8_t Instance, uint8_t Input, uint8_t Attenuation, uint8_t Mode)
{
    CyritiaGetAudiolvlCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, Instance, CYRITIA_GET_AUDIOLVL_REQ, __func__);
    if (station && InRange(&cfm.Cfm, Input, CYRITIA_AUDIO_INPUT_COUNT) && InRange(&cfm.Cfm, Mode, CYRITIA_AUDIOLVLMESS_MODE_COUNT))
    {
        cfm.Value = Sim(station, CYRITIA_GET_AUDIOLVL_REQ, Input);
    }
    return cfm;
}

void SendCyritiaGetAudiolvlReq(uint8_t InstNo, uint8_t Input, uint8_t Attenuation, uint8_t Mode)
{
    SEND(InstNo, CyritiaGetAudiolvl_Blocking(InstNo, Input, Attenuation, Mode));
}

CyritiaGetDistortionCfmType CyritiaGetDistortion_Blocking(uint8_t Instance, uint8_t Input, uint8_t Attenuation, uint8_t Mode)
{
    CyritiaGetDistortionCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, Instance, CYRITIA_GET_DISTORTION_REQ, __func__);
    if (station && InRange(&cfm.Cfm, Input, CYRITIA_AUDIO_INPUT_COUNT) && InRange(&cfm.Cfm, Mode, CYRITIA_DISTORTIONMESS_MODE_COUNT))
    {
        cfm.Distortion = (int16_t)Sim(station, CYRITIA_GET_DISTORTION_REQ, Input);
    }
    return cfm;
}

void SendCyritiaGetDistortionReq(uint8_t InstNo, uint8_t Input, uint8_t Attenuation, uint8_t Mode)
{
    SEND(InstNo, CyritiaGetDistortion_Blocking(InstNo, Input, Attenuation, Mode));
}

CyritiaCfmType CyritiaSetDac_Blocking(uint8_t Instance, uint8_t Channel, int32_t Value)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, Instance, CYRITIA_SET_DAC_REQ, __func__);
    if (station && InRange(&cfm, Channel, CYRITIA_DAC_CHANNEL_COUNT))
    {
        station->Dac[Channel] = Value;
    }
    return cfm;
}

void SendCyritiaSetDacReq(uint8_t InstNo, uint8_t Channel, int32_t Value)
{
    SEND(InstNo, CyritiaSetDac_Blocking(InstNo, Channel, Value));
}

CyritiaGetValueCfmType CyritiaGetDac_Blocking(uint8_t Instance, uint8_t Channel)
{
    CyritiaGetValueCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, Instance, CYRITIA_GET_DAC_REQ, __func__);
    if (station && InRange(&cfm.Cfm, Channel, CYRITIA_DAC_CHANNEL_COUNT))
    {
        cfm.Value = station->Dac[Channel];
    }
    return cfm;
}

void SendCyritiaGetDacReq(uint8_t InstNo, uint8_t Channel)
{
    SEND(InstNo, CyritiaGetDac_Blocking(InstNo, Channel));
}

CyritiaCfmType CyritiaSetAudioGenerator_Blocking(uint8_t InstNo, uint8_t Channel, int32_t Frequency, int32_t Level)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, InstNo, CYRITIA_SET_AUDIO_GENERATOR_REQ, __func__);
    if (station && InRange(&cfm, Channel, CYRITIA_AUDIOGEN_CHANNEL_COUNT))
    {
        station->AudioGenChannel = Channel;
        station->AudioGenFrequency = Frequency;
        station->AudioGenLevel = Level;
    }
    return cfm;
}

void SendCyritiaSetAudioGeneratorReq(uint8_t InstNo, uint8_t Channel, int32_t Frequency, int32_t Level)
{
    SEND(InstNo, CyritiaSetAudioGenerator_Blocking(InstNo, Channel, Frequency, Level));
}

CyritiaCfmType CyritiaSetPwmGenerator_Blocking(uint8_t InstNo, uint8_t Ratio, int32_t Frequency)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, InstNo, CYRITIA_SET_PWM_GENERATOR_REQ, __func__);
    if (station)
    {
        station->PwmRatio = Ratio;
        station->PwmFrequency = (uint32_t)Frequency;
    }
    return cfm;
}

void SendCyritiaSetPwmGeneratorReq(uint8_t InstNo, uint8_t Ratio, int32_t Frequency)
{
    SEND(InstNo, CyritiaSetPwmGenerator_Blocking(InstNo, Ratio, Frequency));
}

CyritiaGetPwmGeneratorCfmType CyritiaGetPwmGenerator_Blocking(uint8_t InstNo)
{
    CyritiaGetPwmGeneratorCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, CYRITIA_GET_PWM_GENERATOR_REQ, __func__);
    if (station)
    {
        cfm.Ratio = station->PwmRatio;
        cfm.Frequency = station->PwmFrequency;
    }
    return cfm;
}

void SendCyritiaGetPwmGeneratorReq(uint8_t InstNo)
{
    SEND(InstNo, CyritiaGetPwmGenerator_Blocking(InstNo));
}

/* ---- Interrupt inputs, RF switch ---- */

CyritiaGetByteCfmType CyritiaGetInterruptInput_Blocking(uint8_t InstNo, uint8_t InterruptNo)
{
    CyritiaGetByteCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, CYRITIA_GET_INTERRUPT_INPUT_REQ, __func__);
    if (station && InRange(&cfm.Cfm, InterruptNo, CYRITIA_INTERRUPT_NO_COUNT))
    {
        cfm.Value = Sim(station, CYRITIA_GET_INTERRUPT_INPUT_REQ, InterruptNo) != 0;
    }
    return cfm;
}

void SendCyritiaGetInterruptInputReq(uint8_t InstNo, uint8_t InterruptNo)
{
    SEND(InstNo, CyritiaGetInterruptInput_Blocking(InstNo, InterruptNo));
}

CyritiaGetByteCfmType CyritiaGetInterruptInputs_Blocking(uint8_t InstNo, uint8_t Mask)
{
    CyritiaGetByteCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, CYRITIA_GET_INTERRUPT_INPUTS_REQ, __func__);
    if (station)
    {
        cfm.Value = (uint8_t)Sim(station, CYRITIA_GET_INTERRUPT_INPUTS_REQ, 0) & Mask;
    }
    return cfm;
}

void SendCyritiaGetInterruptInputsReq(uint8_t InstNo, uint8_t Mask)
{
    SEND(InstNo, CyritiaGetInterruptInputs_Blocking(InstNo, Mask));
}

/* Both sense inputs get Mode. */
CyritiaCfmType CyritiaSetInterruptSense_Blocking(uint8_t InstNo, uint8_t Mode, uint8_t SenseInputA, uint8_t SenseInputB, uint8_t ContinousMode)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, InstNo, CYRITIA_SET_INTERRUPT_SENSE_REQ, __func__);
    if (station && InRange(&cfm, Mode, CYRITIA_INT_SENSEMODE_COUNT) && InRange(&cfm, SenseInputA, CYRITIA_INTERRUPT_NO_COUNT)
        && InRange(&cfm, SenseInputB, CYRITIA_INTERRUPT_NO_COUNT))
    {
        station->InterruptSense[SenseInputA] = Mode;
        station->InterruptSense[SenseInputB] = Mode;
        station->InterruptContinous = ContinousMode;
    }
    return cfm;
}

void SendCyritiaSetInterruptSenseReq(uint8_t InstNo, uint8_t Source, uint8_t Mode, uint8_t Continous)
{
    SEND(InstNo, CyritiaSetInterruptSense_Blocking(InstNo, Mode, Source, Source, Continous));
}

CyritiaCfmType CyritiaSetRfSwitch_Blocking(uint8_t InstNo, uint16_t setting, uint8_t directMode)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, InstNo, CYRITIA_SET_RF_SWITCH_REQ, __func__);
    if (station)
    {
        station->RfSwitch = setting;
        station->RfDirectMode = directMode;
    }
    return cfm;
}

void SendCyritiaSetRfSwitchReq(uint8_t InstNo, uint16_t Setting, BOOL DirectMode)
{
    SEND(InstNo, CyritiaSetRfSwitch_Blocking(InstNo, Setting, DirectMode != 0));
}

CyritiaGetWordCfmType CyritiaGetRfSwitch_Blocking(uint8_t InstNo)
{
    CyritiaGetWordCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, CYRITIA_GET_RF_SWITCH_REQ, __func__);
    if (station)
    {
        cfm.Value = station->RfSwitch;
    }
    return cfm;
}

void SendCyritiaGetRfSwitchReq(uint8_t InstNo)
{
    SEND(InstNo, CyritiaGetRfSwitch_Blocking(InstNo));
}

/* ---- Relays, digital outputs, front LEDs, fixture controls: on or off by pulse destination ---- */

/* The one-of-Count destination First + No, set to Mode. */
static CyritiaCfmType SetDestination(uint8_t InstNo, CyritiaPrimitiveType Request, int First, unsigned No, unsigned Count, uint8_t Mode, const char* FuncName)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, InstNo, Request, FuncName);
    if (station && InRange(&cfm, No, Count) && InRange(&cfm, Mode, CYRITIA_PULSEMODE_COUNT))
    {
        station->PulseMode[First + No] = Mode;
    }
    return cfm;
}

/* The mode of the one-of-Count destination First + No; Active makes it 1 for any mode but off. */
static CyritiaGetByteCfmType GetDestination(uint8_t InstNo, CyritiaPrimitiveType Request, int First, unsigned No, unsigned Count, int Active, const char* FuncName)
{
    CyritiaGetByteCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, Request, FuncName);
    if (station && InRange(&cfm.Cfm, No, Count))
    {
        cfm.Value = Active ? station->PulseMode[First + No] != CYRITIA_PULSEMODE_OFF : station->PulseMode[First + No];
    }
    return cfm;
}

/* Destinations First .. First + Count - 1 by the bits from Shift up of Mask and State. */
static CyritiaCfmType SetDestinations(uint8_t InstNo, CyritiaPrimitiveType Request, int First, int Count, int Shift, uint16_t Mask, uint16_t State, const char* FuncName)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, InstNo, Request, FuncName);
    if (station)
    {
        SetBits(station, First, Count, Mask >> Shift, State >> Shift);
    }
    return cfm;
}

static CyritiaGetWordCfmType GetDestinations(uint8_t InstNo, CyritiaPrimitiveType Request, int First, int Count, int Shift, uint16_t Mask, const char* FuncName)
{
    CyritiaGetWordCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, Request, FuncName);
    if (station)
    {
        cfm.Value = (uint16_t)(GetBits(station, First, Count) << Shift) & Mask;
    }
    return cfm;
}

/* A byte-wide Size = 9 confirm of the one above. */
static CyritiaGetByteCfmType GetDestinationsByte(uint8_t InstNo, CyritiaPrimitiveType Request, int First, int Count, int Shift, uint8_t Mask, const char* FuncName)
{
    CyritiaGetWordCfmType word = GetDestinations(InstNo, Request, First, Count, Shift, Mask, FuncName);
    CyritiaGetByteCfmType cfm = { word.Cfm, (uint8_t)word.Value };
    return cfm;
}

CyritiaCfmType CyritiaSetRelay_Blocking(uint8_t InstNo, uint8_t No, BOOL Active)
{
    return SetDestination(InstNo, CYRITIA_SET_RELAY_REQ, CYRITIA_PULSEDEST_RELAY_0, No, CYRITIA_RELAYNO_COUNT, Active != 0, __func__);
}

void SendCyritiaSetRelayReq(uint8_t InstNo, uint8_t No, BOOL Active)
{
    SEND(InstNo, CyritiaSetRelay_Blocking(InstNo, No, Active));
}

CyritiaGetByteCfmType CyritiaGetRelay_Blocking(uint8_t InstNo, uint8_t No)
{
    return GetDestination(InstNo, CYRITIA_GET_RELAY_REQ, CYRITIA_PULSEDEST_RELAY_0, No, CYRITIA_RELAYNO_COUNT, 1, __func__);
}

void SendCyritiaGetRelayReq(uint8_t InstNo, uint8_t No)
{
    SEND(InstNo, CyritiaGetRelay_Blocking(InstNo, No));
}

CyritiaCfmType CyritiaSetRelays_Blocking(uint8_t Instance, uint8_t Mask, uint8_t State)
{
    return SetDestinations(Instance, CYRITIA_SET_RELAYS_REQ, CYRITIA_PULSEDEST_RELAY_0, CYRITIA_RELAYNO_COUNT, 0, Mask, State, __func__);
}

void SendCyritiaSetRelaysReq(uint8_t InstNo, uint8_t Mask, uint8_t State)
{
    SEND(InstNo, CyritiaSetRelays_Blocking(InstNo, Mask, State));
}

CyritiaGetByteCfmType CyritiaGetRelays_Blocking(uint8_t Instance, uint8_t Mask)
{
    return GetDestinationsByte(Instance, CYRITIA_GET_RELAYS_REQ, CYRITIA_PULSEDEST_RELAY_0, CYRITIA_RELAYNO_COUNT, 0, Mask, __func__);
}

void SendCyritiaGetRelaysReq(uint8_t InstNo, uint8_t Mask)
{
    SEND(InstNo, CyritiaGetRelays_Blocking(InstNo, Mask));
}

CyritiaCfmType CyritiaSetOutput_Blocking(uint8_t Instance, uint8_t OutputNo, uint8_t State)
{
    return SetDestination(Instance, CYRITIA_SET_OUTPUT_REQ, 0, OutputNo, CYRITIA_OUTPUTNO_COUNT, State, __func__);
}

void SendCyritiaSetOutputReq(uint8_t InstNo, uint8_t No, BOOL Active)
{
    SEND(InstNo, CyritiaSetOutput_Blocking(InstNo, No, Active ? CYRITIA_PULSEMODE_ON : CYRITIA_PULSEMODE_OFF));
}

CyritiaGetByteCfmType CyritiaGetOutput_Blocking(uint8_t Instance, uint8_t OutputNo)
{
    return GetDestination(Instance, CYRITIA_GET_OUTPUT_REQ, 0, OutputNo, CYRITIA_OUTPUTNO_COUNT, 0, __func__);
}

void SendCyritiaGetOutputReq(uint8_t InstNo, uint8_t No)
{
    SEND(InstNo, CyritiaGetOutput_Blocking(InstNo, No));
}

/* The blocking form's state is a byte (the outputs of the low byte). */
CyritiaCfmType CyritiaSetOutputs_Blocking(uint8_t Instance, uint16_t Mask, uint8_t Outputs)
{
    return SetDestinations(Instance, CYRITIA_SET_OUTPUTS_REQ, 0, CYRITIA_OUTPUTNO_COUNT, 0, Mask, Outputs, __func__);
}

void SendCyritiaSetOutputsReq(uint8_t InstNo, uint16_t Mask, uint16_t State)
{
    SEND(InstNo, SetDestinations(InstNo, CYRITIA_SET_OUTPUTS_REQ, 0, CYRITIA_OUTPUTNO_COUNT, 0, Mask, State, __func__));
}

CyritiaGetWordCfmType CyritiaGetOutputs_Blocking(uint8_t Instance, uint16_t Mask)
{
    return GetDestinations(Instance, CYRITIA_GET_OUTPUTS_REQ, 0, CYRITIA_OUTPUTNO_COUNT, 0, Mask, __func__);
}

void SendCyritiaGetOutputsReq(uint8_t InstNo, uint16_t Mask)
{
    SEND(InstNo, CyritiaGetOutputs_Blocking(InstNo, Mask));
}

CyritiaCfmType CyritiaSetFrontLed_Blocking(uint8_t InstNo, uint8_t No, BOOL Active)
{
    return SetDestination(InstNo, CYRITIA_SET_FRONT_LED_REQ, CYRITIA_PULSEDEST_FRONT_LED_0, No, CYRITIA_FRONT_LEDNO_COUNT, Active != 0, __func__);
}

void SendCyritiaSetFrontLedReq(uint8_t InstNo, uint8_t No, BOOL Active)
{
    SEND(InstNo, CyritiaSetFrontLed_Blocking(InstNo, No, Active));
}

CyritiaGetByteCfmType CyritiaGetFrontLed_Blocking(uint8_t InstNo, uint8_t No)
{
    return GetDestination(InstNo, CYRITIA_GET_FRONT_LED_REQ, CYRITIA_PULSEDEST_FRONT_LED_0, No, CYRITIA_FRONT_LEDNO_COUNT, 1, __func__);
}

void SendCyritiaGetFrontLedReq(uint8_t InstNo, uint8_t No)
{
    SEND(InstNo, CyritiaGetFrontLed_Blocking(InstNo, No));
}

/* Front LED n is mask bit 1 + n. */
CyritiaCfmType CyritiaSetFrontLeds_Blocking(uint8_t InstNo, uint8_t Mask, uint8_t State)
{
    return SetDestinations(InstNo, CYRITIA_SET_FRONT_LEDS_REQ, CYRITIA_PULSEDEST_FRONT_LED_0, CYRITIA_FRONT_LEDNO_COUNT, 1, Mask, State, __func__);
}

void SendCyritiaSetFrontLedsReq(uint8_t InstNo, uint8_t Mask, uint8_t State)
{
    SEND(InstNo, CyritiaSetFrontLeds_Blocking(InstNo, Mask, State));
}

CyritiaGetByteCfmType CyritiaGetFrontLeds_Blocking(uint8_t InstNo, uint8_t Mask)
{
    return GetDestinationsByte(InstNo, CYRITIA_GET_FRONT_LEDS_REQ, CYRITIA_PULSEDEST_FRONT_LED_0, CYRITIA_FRONT_LEDNO_COUNT, 1, Mask, __func__);
}

void SendCyritiaGetFrontLedsReq(uint8_t InstNo, uint8_t Mask)
{
    SEND(InstNo, CyritiaGetFrontLeds_Blocking(InstNo, Mask));
}

CyritiaCfmType CyritiaSetFixtureControl_Blocking(uint8_t InstNo, uint8_t No, BOOL Active)
{
    return SetDestination(InstNo, CYRITIA_SET_FIXTURE_CONTROL_REQ, CYRITIA_PULSEDEST_FIXTURE_CONTROL_0, No, CYRITIA_FIXTURE_CONTROL_MASK_COUNT, Active != 0, __func__);
}

void SendCyritiaSetFixtureControlReq(uint8_t InstNo, uint8_t No, BOOL Active)
{
    SEND(InstNo, CyritiaSetFixtureControl_Blocking(InstNo, No, Active));
}

CyritiaGetByteCfmType CyritiaGetFixtureControl_Blocking(uint8_t InstNo, uint8_t No)
{
    return GetDestination(InstNo, CYRITIA_GET_FIXTURE_CONTROL_REQ, CYRITIA_PULSEDEST_FIXTURE_CONTROL_0, No, CYRITIA_FIXTURE_CONTROL_MASK_COUNT, 1, __func__);
}

void SendCyritiaGetFixtureControlReq(uint8_t InstNo, uint8_t No)
{
    SEND(InstNo, CyritiaGetFixtureControl_Blocking(InstNo, No));
}

/* Fixture control n is mask bit 4 + n. */
CyritiaCfmType CyritiaSetFixtureControls_Blocking(uint8_t InstNo, uint8_t Mask, uint8_t State)
{
    return SetDestinations(InstNo, CYRITIA_SET_FIXTURE_CONTROLS_REQ, CYRITIA_PULSEDEST_FIXTURE_CONTROL_0, CYRITIA_FIXTURE_CONTROL_MASK_COUNT, 4, Mask, State, __func__);
}

void SendCyritiaSetFixtureControlsReq(uint8_t InstNo, uint8_t Mask, uint8_t State)
{
    SEND(InstNo, CyritiaSetFixtureControls_Blocking(InstNo, Mask, State));
}

CyritiaGetByteCfmType CyritiaGetFixtureControls_Blocking(uint8_t InstNo, uint8_t Mask)
{
    return GetDestinationsByte(InstNo, CYRITIA_GET_FIXTURE_CONTROLS_REQ, CYRITIA_PULSEDEST_FIXTURE_CONTROL_0, CYRITIA_FIXTURE_CONTROL_MASK_COUNT, 4, Mask, __func__);
}

void SendCyritiaGetFixtureControlsReq(uint8_t InstNo, uint8_t Mask)
{
    SEND(InstNo, CyritiaGetFixtureControls_Blocking(InstNo, Mask));
}

/* ---- Pulse module ---- */

CyritiaCfmType CyritiaSetPulse_Blocking(uint8_t InstNo, uint8_t Output, uint8_t PulseMode)
{
    return SetDestination(InstNo, CYRITIA_SET_PULSE_REQ, 0, Output, CYRITIA_PULSEDEST_COUNT, PulseMode, __func__);
}

void SendCyritiaSetPulseReq(uint8_t InstNo, uint8_t Output, uint8_t PulseMode)
{
    SEND(InstNo, CyritiaSetPulse_Blocking(InstNo, Output, PulseMode));
}

CyritiaGetByteCfmType CyritiaGetPulse_Blocking(uint8_t InstNo, uint8_t Output)
{
    return GetDestination(InstNo, CYRITIA_GET_PULSE_REQ, 0, Output, CYRITIA_PULSEDEST_COUNT, 0, __func__);
}

void SendCyritiaGetPulseReq(uint8_t InstNo, uint8_t Output)
{
    SEND(InstNo, CyritiaGetPulse_Blocking(InstNo, Output));
}

CyritiaCfmType CyritiaSetPulsePattern_Blocking(uint8_t InstNo, uint8_t State, CyritiaPulsePatternDefinitionType Pattern)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, InstNo, CYRITIA_SET_PULSE_PATTERN_REQ, __func__);
    if (station && InRange(&cfm, State, CYRITIA_PULSEMODE_COUNT))
    {
        station->PulsePattern[State] = Pattern;
    }
    return cfm;
}

void SendCyritiaSetPulsePatternReq(uint8_t InstNo, uint8_t State, CyritiaPulsePatternDefinitionType Pattern)
{
    SEND(InstNo, CyritiaSetPulsePattern_Blocking(InstNo, State, Pattern));
}

CyritiaGetPulsePatternCfmType CyritiaGetPulsePattern_Blocking(uint8_t InstNo, uint8_t State)
{
    CyritiaGetPulsePatternCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, CYRITIA_GET_PULSE_PATTERN_REQ, __func__);
    if (station && InRange(&cfm.Cfm, State, CYRITIA_PULSEMODE_COUNT))
    {
        cfm.Pattern = station->PulsePattern[State];
    }
    return cfm;
}

void SendCyritiaGetPulsePatternReq(uint8_t InstNo, uint8_t State)
{
    SEND(InstNo, CyritiaGetPulsePattern_Blocking(InstNo, State));
}

/* ---- Digital inputs and their monitor ---- */

CyritiaGetByteCfmType CyritiaGetInput_Blocking(uint8_t Instance, uint8_t No)
{
    CyritiaGetByteCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, Instance, CYRITIA_GET_INPUT_REQ, __func__);
    if (station && InRange(&cfm.Cfm, No, CYRITIA_INPUTNO_COUNT))
    {
        cfm.Value = Sim(station, CYRITIA_GET_INPUT_REQ, No) != 0;
    }
    return cfm;
}

void SendCyritiaGetInputReq(uint8_t InstNo, uint8_t No)
{
    SEND(InstNo, CyritiaGetInput_Blocking(InstNo, No));
}

CyritiaGetByteCfmType CyritiaGetInputs_Blocking(uint8_t Instance, uint8_t Mask)
{
    CyritiaGetByteCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, Instance, CYRITIA_GET_INPUTS_REQ, __func__);
    if (station)
    {
        cfm.Value = (uint8_t)Sim(station, CYRITIA_GET_INPUTS_REQ, 0) & Mask;
    }
    return cfm;
}

void SendCyritiaGetInputsReq(uint8_t InstNo, uint8_t Mask)
{
    SEND(InstNo, CyritiaGetInputs_Blocking(InstNo, Mask));
}

CyritiaCfmType CyritiaSetInputMonitor_Blocking(uint8_t InstNo, uint8_t Source, uint8_t StateMode, BOOL ActiveLow, uint8_t DebounceTime)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, InstNo, CYRITIA_SET_INPUT_MONITOR_REQ, __func__);
    if (station && InRange(&cfm, Source, CYRITIA_MONITORSRC_COUNT) && InRange(&cfm, StateMode, CYRITIA_STATE_CHANGE_COUNT))
    {
        station->MonitorStateChangeMode[Source] = StateMode;
        station->MonitorActiveLow[Source] = ActiveLow != 0;
        station->MonitorDebounceTime[Source] = DebounceTime;
    }
    return cfm;
}

void SendCyritiaSetInputMonitorReq(uint8_t InstNo, uint8_t Source, uint8_t StateChangeMode, BOOL ActiveLow, uint8_t DebounceTime)
{
    SEND(InstNo, CyritiaSetInputMonitor_Blocking(InstNo, Source, StateChangeMode, ActiveLow, DebounceTime));
}

CyritiaGetInputMonitorCfmType CyritiaGetInputMonitor_Blocking(uint8_t InstNo, uint8_t Source)
{
    CyritiaGetInputMonitorCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, CYRITIA_GET_INPUT_MONITOR_REQ, __func__);
    if (station && InRange(&cfm.Cfm, Source, CYRITIA_MONITORSRC_COUNT))
    {
        cfm.StateChangeMode = station->MonitorStateChangeMode[Source];
        cfm.ActiveLow = station->MonitorActiveLow[Source];
        cfm.DebounceTime = station->MonitorDebounceTime[Source];
    }
    return cfm;
}

void SendCyritiaGetInputMonitorReq(uint8_t InstNo, uint8_t Source)
{
    SEND(InstNo, CyritiaGetInputMonitor_Blocking(InstNo, Source));
}

/* ---- Magnet clamp, air valve, USB relays, UUT serial link ---- */

CyritiaCfmType CyritiaSetMagnet_Blocking(uint8_t Instance, BOOL Active, BOOL AutoDeactive)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, Instance, CYRITIA_SET_MAGNET_REQ, __func__);
    if (station)
    {
        station->MagnetActive = Active != 0;
        station->MagnetAutoDeactive = AutoDeactive != 0;
    }
    return cfm;
}

void SendCyritiaSetMagnetReq(uint8_t InstNo, BOOL Active, BOOL AutoDeactive)
{
    SEND(InstNo, CyritiaSetMagnet_Blocking(InstNo, Active, AutoDeactive));
}

CyritiaGetByteCfmType CyritiaGetMagnet_Blocking(uint8_t Instance)
{
    CyritiaGetByteCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, Instance, CYRITIA_GET_MAGNET_REQ, __func__);
    if (station)
    {
        cfm.Value = station->MagnetActive;
    }
    return cfm;
}

void SendCyritiaGetMagnetReq(uint8_t InstNo)
{
    SEND(InstNo, CyritiaGetMagnet_Blocking(InstNo));
}

CyritiaCfmType CyritiaSetAirvalve_Blocking(uint8_t Instance, BOOL Active)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, Instance, CYRITIA_SET_AIRVALVE_REQ, __func__);
    if (station)
    {
        station->AirvalveActive = Active != 0;
    }
    return cfm;
}

void SendCyritiaSetAirvalveReq(uint8_t InstNo, BOOL Active)
{
    SEND(InstNo, CyritiaSetAirvalve_Blocking(InstNo, Active));
}

CyritiaGetByteCfmType CyritiaGetAirvalve_Blocking(uint8_t Instance)
{
    CyritiaGetByteCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, Instance, CYRITIA_GET_AIRVALVE_REQ, __func__);
    if (station)
    {
        cfm.Value = station->AirvalveActive;
    }
    return cfm;
}

void SendCyritiaGetAirvalveReq(uint8_t InstNo)
{
    SEND(InstNo, CyritiaGetAirvalve_Blocking(InstNo));
}

/* A USB relay keeps its pulse mode; the Send form's Active is ON or OFF. */
CyritiaCfmType CyritiaSetUsbControl_Blocking(uint8_t InstNo, uint8_t UsbNo, uint8_t State)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, InstNo, CYRITIA_SET_USB_CONTROL_REQ, __func__);
    if (station && InRange(&cfm, UsbNo, CYRITIA_USB_CONTROL_COUNT) && InRange(&cfm, State, CYRITIA_PULSEMODE_COUNT))
    {
        station->UsbControl[UsbNo] = State;
    }
    return cfm;
}

void SendCyritiaSetUsbControlReq(uint8_t InstNo, uint8_t UsbNo, BOOL Active)
{
    SEND(InstNo, CyritiaSetUsbControl_Blocking(InstNo, UsbNo, Active ? CYRITIA_PULSEMODE_ON : CYRITIA_PULSEMODE_OFF));
}

CyritiaGetByteCfmType CyritiaGetUsbControl_Blocking(uint8_t InstNo, uint8_t UsbNo)
{
    CyritiaGetByteCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, CYRITIA_GET_USB_CONTROL_REQ, __func__);
    if (station && InRange(&cfm.Cfm, UsbNo, CYRITIA_USB_CONTROL_COUNT))
    {
        cfm.Value = station->UsbControl[UsbNo];
    }
    return cfm;
}

void SendCyritiaGetUsbControlReq(uint8_t InstNo, uint8_t UsbNo)
{
    SEND(InstNo, CyritiaGetUsbControl_Blocking(InstNo, UsbNo));
}

CyritiaCfmType CyritiaSetUutSercom_Blocking(uint8_t InstNo, uint8_t Mode)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, InstNo, CYRITIA_SET_UUT_SERCOM_REQ, __func__);
    if (station && InRange(&cfm, Mode, CYRITIA_UUT_SERCOM_COUNT))
    {
        station->UutSercom = Mode;
    }
    return cfm;
}

void SendCyritiaSetUutSercomReq(uint8_t InstNo, uint8_t Mode)
{
    SEND(InstNo, CyritiaSetUutSercom_Blocking(InstNo, Mode));
}

CyritiaGetByteCfmType CyritiaGetUutSercom_Blocking(uint8_t InstNo)
{
    CyritiaGetByteCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, CYRITIA_GET_UUT_SERCOM_REQ, __func__);
    if (station)
    {
        cfm.Value = station->UutSercom;
    }
    return cfm;
}

void SendCyritiaGetUutSercomReq(uint8_t InstNo)
{
    SEND(InstNo, CyritiaGetUutSercom_Blocking(InstNo));
}

/* ---- Power supply ---- */

CyritiaCfmType CyritiaSetPsuSwitch_Blocking(uint8_t Instance, BOOL State)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, Instance, CYRITIA_SET_PSU_SWITCH_REQ, __func__);
    if (station)
    {
        station->PsuSwitch = State != 0;
    }
    return cfm;
}

void SendCyritiaSetPsuSwitchReq(uint8_t InstNo, BOOL State)
{
    SEND(InstNo, CyritiaSetPsuSwitch_Blocking(InstNo, State));
}

CyritiaGetByteCfmType CyritiaGetPsuSwitch_Blocking(uint8_t Instance)
{
    CyritiaGetByteCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, Instance, CYRITIA_GET_PSU_SWITCH_REQ, __func__);
    if (station)
    {
        cfm.Value = station->PsuSwitch;
    }
    return cfm;
}

void SendCyritiaGetPsuSwitchReq(uint8_t InstNo)
{
    SEND(InstNo, CyritiaGetPsuSwitch_Blocking(InstNo));
}

CyritiaCfmType CyritiaSetPsuSelection_Blocking(uint8_t Instance, BOOL Internal)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, Instance, CYRITIA_SET_PSU_SELECTION_REQ, __func__);
    if (station)
    {
        station->PsuInternal = Internal != 0;
    }
    return cfm;
}

void SendCyritiaSetPsuSelectionReq(uint8_t InstNo, BOOL Internal)
{
    SEND(InstNo, CyritiaSetPsuSelection_Blocking(InstNo, Internal));
}

CyritiaGetByteCfmType CyritiaGetPsuSelection_Blocking(uint8_t Instance)
{
    CyritiaGetByteCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, Instance, CYRITIA_GET_PSU_SELECTION_REQ, __func__);
    if (station)
    {
        cfm.Value = station->PsuInternal;
    }
    return cfm;
}

void SendCyritiaGetPsuSelectionReq(uint8_t InstNo)
{
    SEND(InstNo, CyritiaGetPsuSelection_Blocking(InstNo));
}

CyritiaCfmType CyritiaSetPsuVoltage_Blocking(uint8_t Instance, int16_t Voltage)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, Instance, CYRITIA_SET_PSU_VOLTAGE_REQ, __func__);
    if (station)
    {
        station->PsuVoltage = Voltage;
    }
    return cfm;
}

void SendCyritiaSetPsuVoltageReq(uint8_t InstNo, int16_t Voltage)
{
    SEND(InstNo, CyritiaSetPsuVoltage_Blocking(InstNo, Voltage));
}

/* Voltage_Out is the reading; the stand-in has no switch mode voltage. */
CyritiaGetPsuVoltageCfmType CyritiaGetPsuVoltage_Blocking(uint8_t Instance)
{
    CyritiaGetPsuVoltageCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, Instance, CYRITIA_GET_PSU_VOLTAGE_REQ, __func__);
    if (station)
    {
        cfm.Voltage_Set = station->PsuVoltage;
        cfm.Voltage_Out = (int16_t)Sim(station, CYRITIA_GET_PSU_VOLTAGE_REQ, 0);
    }
    return cfm;
}

void SendCyritiaGetPsuVoltageReq(uint8_t InstNo)
{
    SEND(InstNo, CyritiaGetPsuVoltage_Blocking(InstNo));
}

CyritiaCfmType CyritiaSetPsuCurrent_Blocking(uint8_t Instance, int16_t Current, uint8_t Range)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, Instance, CYRITIA_SET_PSU_CURRENT_REQ, __func__);
    if (station && InRange(&cfm, Range, CYRITIA_PEAK_CURRENT_RANGE_COUNT))
    {
        station->PsuCurrent = Current;
        station->PsuCurrentRange = Range;
    }
    return cfm;
}

void SendCyritiaSetPsuCurrentReq(uint8_t InstNo, int16_t Current, uint8_t Range)
{
    SEND(InstNo, CyritiaSetPsuCurrent_Blocking(InstNo, Current, Range));
}

/* The current (or average current) confirm: what was set, and the reading of Request as Current. */
static CyritiaGetPsuCurrentCfmType GetPsuCurrent(uint8_t InstNo, CyritiaPrimitiveType Request, const char* FuncName)
{
    CyritiaGetPsuCurrentCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, Request, FuncName);
    if (station)
    {
        cfm.Range = station->PsuCurrentRange;
        cfm.Current_Set = station->PsuCurrent;
        cfm.Current = (int16_t)Sim(station, Request, 0);
    }
    return cfm;
}

CyritiaGetPsuCurrentCfmType CyritiaGetPsuCurrent_Blocking(uint8_t Instance)
{
    return GetPsuCurrent(Instance, CYRITIA_GET_PSU_CURRENT_REQ, __func__);
}

void SendCyritiaGetPsuCurrentReq(uint8_t InstNo)
{
    SEND(InstNo, CyritiaGetPsuCurrent_Blocking(InstNo));
}

CyritiaGetPsuCurrentCfmType CyritiaGetPsuAvgCurrent_Blocking(uint8_t InstNo, uint8_t SwAvgCount)
{
    return GetPsuCurrent(InstNo, CYRITIA_GET_PSU_AVG_CURRENT_REQ, __func__);
}

void SendCyritiaGetPsuAvgCurrentReq(uint8_t InstNo, uint8_t SwAvgCount)
{
    SEND(InstNo, CyritiaGetPsuAvgCurrent_Blocking(InstNo, SwAvgCount));
}

/* The reading for the measure time. */
CyritiaGetWordCfmType CyritiaGetPsuPeakCurrent_Blocking(uint8_t Instance, uint8_t Time)
{
    CyritiaGetWordCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, Instance, CYRITIA_GET_PSU_PEAK_CURRENT_REQ, __func__);
    if (station && InRange(&cfm.Cfm, Time, CYRITIA_PEAK_CURRENT_MESSTIME_COUNT))
    {
        cfm.Value = (uint16_t)Sim(station, CYRITIA_GET_PSU_PEAK_CURRENT_REQ, Time);
    }
    return cfm;
}

void SendCyritiaGetPsuPeakCurrentReq(uint8_t InstNo, uint8_t Time)
{
    SEND(InstNo, CyritiaGetPsuPeakCurrent_Blocking(InstNo, Time));
}

CyritiaCfmType CyritiaResetPsuCurrentlim_Blocking(uint8_t InstNo, BOOL SwitchVoltageOn)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, InstNo, CYRITIA_RESET_PSU_CURRENTLIM_REQ, __func__);
    if (station && SwitchVoltageOn)
    {
        station->PsuSwitch = 1;
    }
    return cfm;
}

void SendCyritiaResetPsuCurrentlimReq(uint8_t InstNo, BOOL SwitchVoltageOn)
{
    SEND(InstNo, CyritiaResetPsuCurrentlim_Blocking(InstNo, SwitchVoltageOn));
}

/* ---- Simulation ---- */

/* The reading for CfgPrimitive (a reading's request) and Mode (its channel or number) is Data. */
void SendCyritiaSetSimCfgReq(uint8_t InstNo, CyritiaPrimitiveType CfgPrimitive, int16_t Mode, int32_t Data)
{
    CyritiaStationType* station = CyritiaIntf_Station(InstNo, __func__);
    if (!station)
    {
        return;
    }
    int i = 0;
    while (i < station->SimCount && (station->SimPrimitive[i] != CfgPrimitive || station->SimMode[i] != Mode))
    {
        i++;
    }
    if (i == CYRITIA_MAX_SIM)
    {
        return;
    }
    station->SimPrimitive[i] = CfgPrimitive;
    station->SimMode[i] = Mode;
    station->SimData[i] = Data;
    if (i == station->SimCount)
    {
        station->SimCount++;
    }
}

/* ---- Identity records ---- */

/* Both serial numbers of the station (PsuSerial 0) or of the power supply. */
CyritiaCfmType CyritiaSetSerialno_Blocking(uint8_t InstNo, BOOL PsuSerial, uint32_t PrimSerialNo, uint32_t SecSerialNo)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, InstNo, CYRITIA_SET_SERIALNO_REQ, __func__);
    if (station)
    {
        station->Serialno[PsuSerial != 0][0] = PrimSerialNo;
        station->Serialno[PsuSerial != 0][1] = SecSerialNo;
    }
    return cfm;
}

/* One serial number: the primary, or the secondary. */
void SendCyritiaSetSerialnoReq(uint8_t InstNo, BOOL PsuSerial, BOOL SetPrimary, uint32_t SerialNo)
{
    CyritiaStationType* station = CyritiaIntf_Station(InstNo, __func__);
    if (station)
    {
        uint32_t* serialno = station->Serialno[PsuSerial != 0];
        SEND(InstNo, CyritiaSetSerialno_Blocking(InstNo, PsuSerial, SetPrimary ? SerialNo : serialno[0], SetPrimary ? serialno[1] : SerialNo));
    }
}

CyritiaGetSerialnoCfmType CyritiaGetSerialno_Blocking(uint8_t InstNo, BOOL PsuSerial)
{
    CyritiaGetSerialnoCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, CYRITIA_GET_SERIALNO_REQ, __func__);
    if (station)
    {
        cfm.PrimSerialNo = station->Serialno[PsuSerial != 0][0];
        cfm.SecSerialNo = station->Serialno[PsuSerial != 0][1];
    }
    return cfm;
}

void SendCyritiaGetSerialnoReq(uint8_t InstNo, BOOL PsuSerial)
{
    SEND(InstNo, CyritiaGetSerialno_Blocking(InstNo, PsuSerial));
}

/* The board's serial is its primary serial number; the stand-in knows no production date and no
   hardware or test version. */
CyritiaGetManufacturerInfoCfmType CyritiaGetManufacturerInfo_Blocking(uint8_t InstNo, uint8_t Psu)
{
    CyritiaGetManufacturerInfoCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, CYRITIA_GET_MANUFACTURER_INFO_REQ, __func__);
    if (station)
    {
        cfm.Info.MainboardSerial = station->Serialno[Psu != 0][0];
    }
    return cfm;
}

void SendCyritiaGetManufacturerInfoReq(uint8_t InstNo, uint8_t Psu)
{
    SEND(InstNo, CyritiaGetManufacturerInfo_Blocking(InstNo, Psu));
}

CyritiaGetInsertInfoCfmType CyritiaGetInsertInfo_Blocking(uint8_t InstNo, uint8_t Insert)
{
    CyritiaGetInsertInfoCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, CYRITIA_GET_INSERT_INFO_REQ, __func__);
    if (station)
    {
        cfm.TypeInfo = station->InsertTypeInfo[Insert != 0];
        cfm.Id = station->InsertId[Insert != 0];
        cfm.VersionInfo = station->InsertVersionInfo[Insert != 0];
    }
    return cfm;
}

void SendCyritiaGetInsertInfoReq(uint8_t InstNo, uint8_t Insert)
{
    SEND(InstNo, CyritiaGetInsertInfo_Blocking(InstNo, Insert));
}

CyritiaCfmType CyritiaSetInsertInfo_Blocking(uint8_t InstNo, uint8_t Insert, uint32_t TypeInfo, uint16_t Id, CyritiaVersionInfoType VersionInfo)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, InstNo, CYRITIA_SET_INSERT_INFO_REQ, __func__);
    if (station)
    {
        station->InsertTypeInfo[Insert != 0] = TypeInfo;
        station->InsertId[Insert != 0] = Id;
        station->InsertVersionInfo[Insert != 0] = VersionInfo;
    }
    return cfm;
}

void SendCyritiaSetInsertInfoReq(uint8_t InstNo, uint8_t Insert, uint32_t TypeInfo, uint16_t Id, CyritiaVersionInfoType VersionInfo)
{
    SEND(InstNo, CyritiaSetInsertInfo_Blocking(InstNo, Insert, TypeInfo, Id, VersionInfo));
}

/* The counter counts on by Increment, then answers with its value. */
CyritiaGetValueCfmType CyritiaGetTestCounter_Blocking(uint8_t InstNo, uint8_t Counter, uint8_t Increment)
{
    CyritiaGetValueCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, CYRITIA_GET_TEST_COUNTER_REQ, __func__);
    if (station && InRange(&cfm.Cfm, Counter, CYRITIA_TESTCOUNTER_COUNT))
    {
        station->TestCounter[Counter] += Increment;
        cfm.Value = (int32_t)station->TestCounter[Counter];
    }
    return cfm;
}

void SendCyritiaGetTestCounterReq(uint8_t InstNo, uint8_t Counter, uint8_t Increment)
{
    SEND(InstNo, CyritiaGetTestCounter_Blocking(InstNo, Counter, Increment));
}

/* The reading for the station (0) or the power supply (1). */
CyritiaGetByteCfmType CyritiaGetTemperature_Blocking(uint8_t InstNo, uint8_t PsuTemp)
{
    CyritiaGetByteCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, CYRITIA_GET_TEMPERATURE_REQ, __func__);
    if (station)
    {
        cfm.Value = (uint8_t)Sim(station, CYRITIA_GET_TEMPERATURE_REQ, PsuTemp != 0);
    }
    return cfm;
}

void SendCyritiaGetTemperatureReq(uint8_t InstNo, BOOL PsuTemp)
{
    SEND(InstNo, CyritiaGetTemperature_Blocking(InstNo, PsuTemp != 0));
}

/* ---- User data memory, station (Fixture 0) and fixture ---- */

/* 1 when ByteCount bytes from Addr lie in the memory and fit CyritiaUserDataType. */
static int InUserdata(CyritiaCfmType* Cfm, uint16_t Addr, uint8_t ByteCount)
{
    return InRange(Cfm, ByteCount, sizeof(CyritiaUserDataType) + 1) && InRange(Cfm, Addr + ByteCount, CYRITIA_USERDATA_SIZE + 1);
}

CyritiaCfmType CyritiaWriteUserdata_Blocking(uint8_t InstNo, BOOL Fixture, uint16_t Addr, uint8_t ByteCount, CyritiaUserDataType Data)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, InstNo, CYRITIA_WRITE_USERDATA_REQ, __func__);
    if (station && InUserdata(&cfm, Addr, ByteCount))
    {
        memcpy(&station->Userdata[Fixture != 0][Addr], Data.Data, ByteCount);
    }
    return cfm;
}

void SendCyritiaWriteUserdataReq(uint8_t InstNo, BOOL Fixture, uint16_t Addr, uint8_t ByteCount, CyritiaUserDataType Data)
{
    SEND(InstNo, CyritiaWriteUserdata_Blocking(InstNo, Fixture, Addr, ByteCount, Data));
}

CyritiaReadUserdataCfmType CyritiaReadUserdata_Blocking(uint8_t InstNo, BOOL Fixture, uint16_t Addr, uint8_t ByteCount)
{
    CyritiaReadUserdataCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, CYRITIA_READ_USERDATA_REQ, __func__);
    if (station && InUserdata(&cfm.Cfm, Addr, ByteCount))
    {
        cfm.ByteCount = ByteCount;
        memcpy(cfm.Data.Data, &station->Userdata[Fixture != 0][Addr], ByteCount);
    }
    return cfm;
}

void SendCyritiaReadUserdataReq(uint8_t InstNo, BOOL Fixture, uint16_t Addr, uint8_t ByteCount)
{
    SEND(InstNo, CyritiaReadUserdata_Blocking(InstNo, Fixture, Addr, ByteCount));
}

/* ---- Access control: the stand-in knows no password ---- */

/* Always refused: no feature access changes. */
CyritiaCfmType CyritiaSetFeatureAccess_Blocking(uint8_t InstNo, uint8_t Feature, uint8_t Enable, CyritiaPasswordType Password)
{
    CyritiaCfmType cfm;
    if (Begin(&cfm, InstNo, CYRITIA_SET_FEATURE_ACCESS_REQ, __func__) && InRange(&cfm, Feature, CYRITIA_FEATURE_COUNT))
    {
        cfm.ErrorCode = CYRITIA_ERR_AUTHENTICATION;
    }
    return cfm;
}

void SendCyritiaSetFeatureAccessReq(uint8_t InstNo, uint8_t Feature, BOOL Enable, CyritiaPasswordType Password)
{
    SEND(InstNo, CyritiaSetFeatureAccess_Blocking(InstNo, Feature, Enable != 0, Password));
}

/* No feature is ever enabled. */
CyritiaGetByteCfmType CyritiaGetFeatureAccess_Blocking(uint8_t InstNo, uint8_t Feature)
{
    CyritiaGetByteCfmType cfm = { 0 };
    if (Begin(&cfm.Cfm, InstNo, CYRITIA_GET_FEATURE_ACCESS_REQ, __func__))
    {
        InRange(&cfm.Cfm, Feature, CYRITIA_FEATURE_COUNT);
    }
    return cfm;
}

void SendCyritiaGetFeatureAccessReq(uint8_t InstNo, uint8_t Feature)
{
    SEND(InstNo, CyritiaGetFeatureAccess_Blocking(InstNo, Feature));
}

/* USER is taken; ADMIN and MANUFACTURER are refused, so the mode stays USER. */
CyritiaCfmType CyritiaSetAccessMode_Blocking(uint8_t Instance, uint8_t AccessMode, CyritiaPasswordType Password)
{
    CyritiaCfmType cfm;
    if (Begin(&cfm, Instance, CYRITIA_SET_ACCESS_MODE_REQ, __func__) && InRange(&cfm, AccessMode, CYRITIA_ACCESS_MODE_COUNT)
        && AccessMode != CYRITIA_ACCESS_MODE_USER)
    {
        cfm.ErrorCode = CYRITIA_ERR_AUTHENTICATION;
    }
    return cfm;
}

void SendCyritiaSetAccessModeReq(uint8_t InstNo, uint8_t AccessMode, CyritiaPasswordType Password)
{
    SEND(InstNo, CyritiaSetAccessMode_Blocking(InstNo, AccessMode, Password));
}

CyritiaGetByteCfmType CyritiaGetAccessMode_Blocking(uint8_t InstNo)
{
    CyritiaGetByteCfmType cfm = { 0 };
    Begin(&cfm.Cfm, InstNo, CYRITIA_GET_ACCESS_MODE_REQ, __func__);
    cfm.Value = CYRITIA_ACCESS_MODE_USER;
    return cfm;
}

void SendCyritiaGetAccessModeReq(uint8_t InstNo)
{
    SEND(InstNo, CyritiaGetAccessMode_Blocking(InstNo));
}

/* ---- SCB bus ---- */

CyritiaCfmType CyritiaSetScbBusCfg_Blocking(uint8_t InstNo, CyritiaScbBusCfgType Cfg)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, InstNo, CYRITIA_SET_SCB_BUS_CFG_REQ, __func__);
    if (station)
    {
        station->ScbBusCfg = Cfg;
    }
    return cfm;
}

void SendCyritiaSetScbBusCfgReq(uint8_t InstNo, CyritiaScbBusCfgType Cfg)
{
    SEND(InstNo, CyritiaSetScbBusCfg_Blocking(InstNo, Cfg));
}

CyritiaGetScbBusCfgCfmType CyritiaGetScbBusCfg_Blocking(uint8_t InstNo)
{
    CyritiaGetScbBusCfgCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, CYRITIA_GET_SCB_BUS_CFG_REQ, __func__);
    if (station)
    {
        cfm.Cfg = station->ScbBusCfg;
    }
    return cfm;
}

void SendCyritiaGetScbBusCfgReq(uint8_t InstNo)
{
    SEND(InstNo, CyritiaGetScbBusCfg_Blocking(InstNo));
}

/* Answers with the data written and its bit count. */
CyritiaWriteScbBusCfmType CyritiaWriteScbBus_Blocking(uint8_t InstNo, uint32_t Data, uint8_t BitCount)
{
    CyritiaWriteScbBusCfmType cfm = { 0 };
    if (Begin(&cfm.Cfm, InstNo, CYRITIA_WRITE_SCB_BUS_REQ, __func__))
    {
        cfm.Data = (int32_t)Data;
        cfm.BitCount = BitCount;
    }
    return cfm;
}

void SendCyritiaWriteScbBusReq(uint8_t InstNo, uint32_t Data, uint8_t BitCount)
{
    SEND(InstNo, CyritiaWriteScbBus_Blocking(InstNo, Data, BitCount));
}

/* ---- Debug hardware access ---- */

CyritiaCfmType CyritiaDbgSetAttenuator_Blocking(uint8_t InstNo, uint8_t Ch, uint8_t Attenuation)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, InstNo, CYRITIA_DBG_SET_ATTENUATOR_REQ, __func__);
    if (station && InRange(&cfm, Ch, CYRITIA_AUDIO_INPUT_COUNT))
    {
        station->Attenuator[Ch] = Attenuation;
    }
    return cfm;
}

void SendCyritiaDbgSetAttenuatorReq(uint8_t InstNo, uint8_t Channel, uint8_t Attenuation)
{
    SEND(InstNo, CyritiaDbgSetAttenuator_Blocking(InstNo, Channel, Attenuation));
}

CyritiaGetWordCfmType CyritiaDbgReadAdc_Blocking(uint8_t InstNo, uint8_t Cfg)
{
    CyritiaGetWordCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, CYRITIA_DBG_READ_ADC_REQ, __func__);
    if (station)
    {
        cfm.Value = (uint16_t)Sim(station, CYRITIA_DBG_READ_ADC_REQ, Cfg);
    }
    return cfm;
}

void SendCyritiaDbgReadAdcReq(uint8_t InstNo, uint8_t Cfg)
{
    SEND(InstNo, CyritiaDbgReadAdc_Blocking(InstNo, Cfg));
}

CyritiaCfmType CyritiaDbgSetDac_Blocking(uint8_t InstNo, BOOL DacCh, uint16_t Data)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, InstNo, CYRITIA_DBG_SET_DAC_REQ, __func__);
    if (station)
    {
        station->DbgDac[DacCh != 0] = Data;
    }
    return cfm;
}

void SendCyritiaDbgSetDacReq(uint8_t InstNo, BOOL DacCh, uint16_t Data)
{
    SEND(InstNo, CyritiaDbgSetDac_Blocking(InstNo, DacCh, Data));
}

CyritiaCfmType CyritiaDbgWriteOutputExpander_Blocking(uint8_t Instance, uint8_t ExpanderNo, uint16_t Data)
{
    CyritiaCfmType cfm;
    CyritiaStationType* station = Begin(&cfm, Instance, CYRITIA_DBG_WRITE_OUTPUT_EXPANDER_REQ, __func__);
    if (station && InRange(&cfm, ExpanderNo, CYRITIA_EXPANDER_NO_COUNT))
    {
        station->OutputExpander[ExpanderNo] = Data;
    }
    return cfm;
}

void SendCyritiaDbgWriteOutputExpanderReq(uint8_t InstNo, uint8_t ExpanderNo, uint16_t Data)
{
    SEND(InstNo, CyritiaDbgWriteOutputExpander_Blocking(InstNo, ExpanderNo, Data));
}

CyritiaGetWordCfmType CyritiaDbgReadOutputExpander_Blocking(uint8_t InstNo, uint8_t ExpanderNo)
{
    CyritiaGetWordCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, CYRITIA_DBG_READ_OUTPUT_EXPANDER_REQ, __func__);
    if (station && InRange(&cfm.Cfm, ExpanderNo, CYRITIA_EXPANDER_NO_COUNT))
    {
        cfm.Value = station->OutputExpander[ExpanderNo];
    }
    return cfm;
}

void SendCyritiaDbgReadOutputExpanderReq(uint8_t InstNo, uint8_t ExpanderNo)
{
    SEND(InstNo, CyritiaDbgReadOutputExpander_Blocking(InstNo, ExpanderNo));
}

CyritiaGetByteCfmType CyritiaDbgReadInputExpander_Blocking(uint8_t InstNo)
{
    CyritiaGetByteCfmType cfm = { 0 };
    CyritiaStationType* station = Begin(&cfm.Cfm, InstNo, CYRITIA_DBG_READ_INPUT_EXPANDER_REQ, __func__);
    if (station)
    {
        cfm.Value = (uint8_t)Sim(station, CYRITIA_DBG_READ_INPUT_EXPANDER_REQ, 0);
    }
    return cfm;
}

void SendCyritiaDbgReadInputExpanderReq(uint8_t InstNo)
{
    SEND(InstNo, CyritiaDbgReadInputExpander_Blocking(InstNo));
}
