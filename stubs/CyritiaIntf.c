/*
 * Stand-in for the interface side of CyritiaPcIntf.dll: the instance table (one stand-in station
 * per instance), mail delivery (the handler installed for the mail's primitive, else the
 * instance's queue), error and log handlers, display texts, firmware update and the call
 * self-test. See CyritiaPcIntf.h.
 */
#include "CyritiaPcIntf.h"

#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define CYRITIA_DLL_VERSION     0x0100
#define CYRITIA_MAX_INSTANCES   8
#define CYRITIA_MAX_HANDLERS    32
#define CYRITIA_QUEUE_SIZE      64
#define CYRITIA_NAME_LEN        64
#define CYRITIA_UART_BAUDRATE   115200
#define REPS_USE_DEFAULT_UART   0xFF

typedef void (*MailHandlerDef)(uint8_t Instance, void* MailType, uint16_t MessageLength);
typedef void (*LogHandlerDef)(uint8_t Instance, CyritiaIntf_LogEntryType EntryType, const char* LogStr, uint32_t Color);
typedef void (*ErrorHandlerDef)(uint8_t Instance, CyritiaIntf_ErrorType ErrorType, const char* InstName, const char* FuncName, const char* FileName, uint32_t LineNo, const char* ErrMsg);
typedef void (*DefaultErrorHandlerDef)(CyritiaIntf_ErrorType ErrorType, const char* FuncName, const char* FileName, uint32_t LineNo, const char* ErrMsg);

/* Not packed: the C# record has no StructLayout, and its bool is a four-byte BOOL. */
typedef struct
{
    uint8_t Rsuint8;
    uint16_t Rsuint16;
    uint32_t Rsuint32;
    BOOL Rsbool;
} CyritiaIntf_DbgDataType;

typedef struct
{
    int InUse;
    char InstName[CYRITIA_NAME_LEN];
    char PortServerName[CYRITIA_NAME_LEN];
    uint32_t UartComPort;
    uint32_t MaxWaitingTime;
    CyritiaIntf_CfgType Cfg;
    int MailHandlerCount;
    MailHandlerDef MailHandler[CYRITIA_MAX_HANDLERS];
    CyritiaPrimitiveType MailPrimitive[CYRITIA_MAX_HANDLERS];
    ErrorHandlerDef ErrorHandler;
    LogHandlerDef LogHandler;
    uint16_t QueueCount;
    CyritiaMailType Queue[CYRITIA_QUEUE_SIZE];
    CyritiaStationType* Station;
} CyritiaIntf_InstanceType;

static CyritiaIntf_InstanceType Instances[CYRITIA_MAX_INSTANCES];
static DefaultErrorHandlerDef DefaultErrorHandler;
static CyritiaIntf_DbgCfgType DbgCfg;
static CyritiaIntf_DbgDataType DbgData;

static const struct { CyritiaPrimitiveType Primitive; const char* Name; } PrimitiveNames[] =
{
#define CYRITIA_PRIMITIVE_NAME(Name, Value) { Value, #Name },
    CYRITIA_PRIMITIVES(CYRITIA_PRIMITIVE_NAME)
#undef CYRITIA_PRIMITIVE_NAME
    { CYRITIA_RESET_IND, "CYRITIA_RESET_IND" }
};

static const char* const ErrorNames[] =
{
    "CYRITIA_ERR_NO_ERROR", "CYRITIA_ERR_UNSUPPORTED", "CYRITIA_ERR_BUSY", "CYRITIA_ERR_TIMEOUT",
    "CYRITIA_ERR_RANGE", "CYRITIA_ERR_NO_ACCESS", "CYRITIA_ERR_AUTHENTICATION",
    "CYRITIA_ERR_VERSION", "CYRITIA_ERR_SYSINT_FAULT"
};

/* The open instance InstNo, or 0 after telling the default error handler. */
static CyritiaIntf_InstanceType* Instance(uint8_t InstNo, const char* FuncName)
{
    if (InstNo >= 1 && InstNo <= CYRITIA_MAX_INSTANCES && Instances[InstNo - 1].InUse)
    {
        return &Instances[InstNo - 1];
    }
    if (DefaultErrorHandler)
    {
        char msg[64];
        snprintf(msg, sizeof msg, "unknown instance %u", InstNo);
        DefaultErrorHandler(CYRITIAINTF_ERROR_UNKNOWN_INST, FuncName, __FILE__, __LINE__, msg);
    }
    return 0;
}

static void ReportError(uint8_t InstNo, CyritiaIntf_ErrorType ErrorType, const char* FuncName, uint32_t LineNo, const char* ErrMsg)
{
    CyritiaIntf_InstanceType* inst = Instance(InstNo, FuncName);
    if (inst && inst->ErrorHandler)
    {
        inst->ErrorHandler(InstNo, ErrorType, inst->InstName, FuncName, __FILE__, LineNo, ErrMsg);
    }
    else if (inst && DefaultErrorHandler)
    {
        DefaultErrorHandler(ErrorType, FuncName, __FILE__, LineNo, ErrMsg);
    }
}

CyritiaStationType* CyritiaIntf_Station(uint8_t InstNo, const char* FuncName)
{
    CyritiaIntf_InstanceType* inst = Instance(InstNo, FuncName);
    return inst ? inst->Station : 0;
}

CyritiaIntf_ErrorType CyritiaIntf_Init(uint8_t* pInstNo, const char* InstName, const char* PortServerName, uint32_t UartComPort, uint16_t MaxBlockTime)
{
    if ((UartComPort < 1 || UartComPort > 8) && UartComPort != REPS_USE_DEFAULT_UART)
    {
        return CYRITIAINTF_ERROR_INIT;
    }
    for (int i = 0; i < CYRITIA_MAX_INSTANCES; i++)
    {
        CyritiaIntf_InstanceType* inst = &Instances[i];
        if (!inst->InUse)
        {
            memset(inst, 0, sizeof *inst);
            inst->InUse = 1;
            snprintf(inst->InstName, CYRITIA_NAME_LEN, "%s", InstName ? InstName : "");
            snprintf(inst->PortServerName, CYRITIA_NAME_LEN, "%s", PortServerName ? PortServerName : "");
            inst->UartComPort = UartComPort;
            inst->MaxWaitingTime = MaxBlockTime;
            inst->Station = CyritiaStation_Create();
            *pInstNo = (uint8_t)(i + 1);
            return CYRITIAINTF_ERROR_NONE;
        }
    }
    return CYRITIAINTF_ERROR_INST_OVERFLOW;
}

uint16_t CyritiaIntf_GetDllVersion(void)
{
    return CYRITIA_DLL_VERSION;
}

static void CopyInstanceInfo(const CyritiaIntf_InstanceType* inst, uint8_t* MailInstNo, char* InstName, char* PortServerName, uint32_t* UartComPort, uint32_t* UartBaudRate, uint8_t* RepsProgramId)
{
    *MailInstNo = (uint8_t)(inst - Instances + 1);
    strcpy(InstName, inst->InstName);
    strcpy(PortServerName, inst->PortServerName);
    *UartComPort = inst->UartComPort;
    *UartBaudRate = CYRITIA_UART_BAUDRATE;
    *RepsProgramId = 0;
}

/* Init nonzero: the instance named InstName; else the instance numbered *IntfInstNoPtr. */
uint8_t CyritiaIntf_GetInstanceInfo(uint8_t Init, uint8_t* IntfInstNoPtr, uint8_t* MailInstNoPtr, char* InstName, char* PortServerName, uint32_t* UartComPort, uint32_t* UartBaudRate, uint8_t* RepsProgramId)
{
    CyritiaIntf_InstanceType* inst = 0;
    if (Init)
    {
        for (int i = 0; i < CYRITIA_MAX_INSTANCES && !inst; i++)
        {
            if (Instances[i].InUse && strcmp(Instances[i].InstName, InstName) == 0)
            {
                inst = &Instances[i];
            }
        }
    }
    else
    {
        inst = Instance(*IntfInstNoPtr, __func__);
    }
    if (!inst)
    {
        return 0;
    }
    *IntfInstNoPtr = (uint8_t)(inst - Instances + 1);
    CopyInstanceInfo(inst, MailInstNoPtr, InstName, PortServerName, UartComPort, UartBaudRate, RepsProgramId);
    return 1;
}

BOOL CyritiaIntf_GetThisInstanceInfo(uint8_t InstNo, uint8_t* MailInstNoPtr, char* InstName, char* PortServerNamePtr, uint32_t* UartComPortPtr, uint32_t* UartBaudRatePtr, uint8_t* RepsProgramIdPtr)
{
    CyritiaIntf_InstanceType* inst = Instance(InstNo, __func__);
    if (!inst)
    {
        return 0;
    }
    CopyInstanceInfo(inst, MailInstNoPtr, InstName, PortServerNamePtr, UartComPortPtr, UartBaudRatePtr, RepsProgramIdPtr);
    return 1;
}

BOOL CyritiaIntf_DeleteInstance(uint8_t InstNo)
{
    CyritiaIntf_InstanceType* inst = Instance(InstNo, __func__);
    if (!inst)
    {
        return 0;
    }
    free(inst->Station);
    memset(inst, 0, sizeof *inst);
    return 1;
}

BOOL CyritiaIntf_CheckConnection(uint8_t Instance_, uint16_t TimeOut)
{
    return Instance(Instance_, __func__) != 0;
}

void CyritiaIntf_InstallMailHandler(uint8_t InstNo, MailHandlerDef MailHandler, CyritiaPrimitiveType Primitive)
{
    CyritiaIntf_InstanceType* inst = Instance(InstNo, __func__);
    if (!inst)
    {
        return;
    }
    int i = 0;
    while (i < inst->MailHandlerCount && inst->MailPrimitive[i] != Primitive)
    {
        i++;
    }
    if (i == CYRITIA_MAX_HANDLERS)
    {
        ReportError(InstNo, CYRITIAINTF_ERROR_INIT, __func__, __LINE__, "mail handler table full");
        return;
    }
    inst->MailHandler[i] = MailHandler;
    inst->MailPrimitive[i] = Primitive;
    if (i == inst->MailHandlerCount)
    {
        inst->MailHandlerCount++;
    }
}

/* Removes the handler from every primitive it was installed for. */
void CyritiaIntf_UninstallMailHandler(uint8_t InstNo, MailHandlerDef Hdl)
{
    CyritiaIntf_InstanceType* inst = Instance(InstNo, __func__);
    if (!inst)
    {
        return;
    }
    int kept = 0;
    for (int i = 0; i < inst->MailHandlerCount; i++)
    {
        if (inst->MailHandler[i] != Hdl)
        {
            inst->MailHandler[kept] = inst->MailHandler[i];
            inst->MailPrimitive[kept++] = inst->MailPrimitive[i];
        }
    }
    inst->MailHandlerCount = kept;
}

void CyritiaIntf_InstallErrorHandler(uint8_t InstNo, ErrorHandlerDef ErrorHandler)
{
    CyritiaIntf_InstanceType* inst = Instance(InstNo, __func__);
    if (inst)
    {
        inst->ErrorHandler = ErrorHandler;
    }
}

void CyritiaIntf_InstallDefaultErrorHandler(DefaultErrorHandlerDef ErrorHandler)
{
    DefaultErrorHandler = ErrorHandler;
}

void CyritiaIntf_InstallLogHandler(uint8_t InstNo, LogHandlerDef LogHandler)
{
    CyritiaIntf_InstanceType* inst = Instance(InstNo, __func__);
    if (inst)
    {
        inst->LogHandler = LogHandler;
    }
}

void CyritiaIntf_DecodePrimitive(CyritiaPrimitiveType Primitive, char* DestBuf)
{
    for (size_t i = 0; i < sizeof PrimitiveNames / sizeof PrimitiveNames[0]; i++)
    {
        if (PrimitiveNames[i].Primitive == Primitive)
        {
            strcpy(DestBuf, PrimitiveNames[i].Name);
            return;
        }
    }
    sprintf(DestBuf, "0x%04X", Primitive);
}

void CyritiaIntf_DecodeErrorCode(CyritiaErrorType Error, char* DestBuf)
{
    if (Error < sizeof ErrorNames / sizeof ErrorNames[0])
    {
        strcpy(DestBuf, ErrorNames[Error]);
    }
    else
    {
        sprintf(DestBuf, "0x%02X", Error);
    }
}

/*
 * The primitive's name, then the mail's bytes after it in hex, up to the last nonzero one. The
 * colour (0x00BBGGRR): a confirm green, or red when its ErrorCode is set; any other mail blue.
 * DestBuf needs room for 160 characters.
 */
void CyritiaIntf_DecodeMail(CyritiaMailType MailPtr, char* DestBuf, uint32_t* ColorDest)
{
    CyritiaIntf_DecodePrimitive(MailPtr.Primitive, DestBuf);
    size_t length = strlen(DestBuf);
    if (length > 4 && strcmp(DestBuf + length - 4, "_CFM") == 0)
    {
        *ColorDest = MailPtr.Data[1] != CYRITIA_ERR_NO_ERROR ? 0x0000FF : 0x008000;
    }
    else
    {
        *ColorDest = 0xFF0000;
    }
    int end = sizeof MailPtr.Data;
    while (end > 0 && MailPtr.Data[end - 1] == 0)
    {
        end--;
    }
    for (int i = 0; i < end; i++)
    {
        sprintf(DestBuf + strlen(DestBuf), " %02X", MailPtr.Data[i]);
    }
}

void CyritiaIntf_SendMail(uint8_t InstNo, const void* Mail, uint16_t Length)
{
    if (InstNo < 1 || InstNo > CYRITIA_MAX_INSTANCES || !Instances[InstNo - 1].InUse)
    {
        return;
    }
    CyritiaIntf_InstanceType* inst = &Instances[InstNo - 1];
    CyritiaMailType mail;
    memset(&mail, 0, sizeof mail);
    memcpy(&mail, Mail, Length < sizeof mail ? Length : sizeof mail);
    if (DbgCfg.MailTrace && inst->LogHandler)
    {
        char text[160];
        uint32_t color;
        CyritiaIntf_DecodeMail(mail, text, &color);
        inst->LogHandler(InstNo, CYRITIAINTF_LOGENTRY_MAILTRACE, text, color);
    }
    for (int i = 0; i < inst->MailHandlerCount; i++)
    {
        if (inst->MailPrimitive[i] == mail.Primitive)
        {
            inst->MailHandler[i](InstNo, &mail, Length);
            return;
        }
    }
    if (inst->QueueCount == CYRITIA_QUEUE_SIZE)
    {
        ReportError(InstNo, CYRITIAINTF_ERROR_INIT, __func__, __LINE__, "mail queue full");
        return;
    }
    inst->Queue[inst->QueueCount++] = mail;
}

/* The mail at Index in the queue, left there; 0 past the end. */
CyritiaMailType* CyritiaIntf_ReadQueuedMail(uint8_t InstNo, uint16_t Index)
{
    CyritiaIntf_InstanceType* inst = Instance(InstNo, __func__);
    return inst && Index < inst->QueueCount ? &inst->Queue[Index] : 0;
}

void CyritiaIntf_RemoveQueuedMail(uint8_t InstNo, uint16_t Index)
{
    CyritiaIntf_InstanceType* inst = Instance(InstNo, __func__);
    if (inst && Index < inst->QueueCount)
    {
        memmove(&inst->Queue[Index], &inst->Queue[Index + 1], (inst->QueueCount - Index - 1) * sizeof inst->Queue[0]);
        inst->QueueCount--;
    }
}

uint16_t CyritiaIntf_GetQueuedMailCount(uint8_t InstNo)
{
    CyritiaIntf_InstanceType* inst = Instance(InstNo, __func__);
    return inst ? inst->QueueCount : 0;
}

void CyritiaIntf_ClearMailQueue(uint8_t InstNo)
{
    CyritiaIntf_InstanceType* inst = Instance(InstNo, __func__);
    if (inst)
    {
        inst->QueueCount = 0;
    }
}

void CyritiaIntf_SetConfiguration(uint8_t InstNo, CyritiaIntf_CfgType Cfg)
{
    CyritiaIntf_InstanceType* inst = Instance(InstNo, __func__);
    if (inst)
    {
        inst->Cfg = Cfg;
    }
}

CyritiaIntf_CfgType CyritiaIntf_GetConfiguration(uint8_t InstNo)
{
    CyritiaIntf_InstanceType* inst = Instance(InstNo, __func__);
    CyritiaIntf_CfgType none = { 0 };
    return inst ? inst->Cfg : none;
}

/* Returns the previous waiting time; Init's MaxBlockTime is the first. */
uint32_t CyritiaIntf_SetMaxWaitingTime(uint8_t InstNo, uint32_t NewTime)
{
    CyritiaIntf_InstanceType* inst = Instance(InstNo, __func__);
    if (!inst)
    {
        return 0;
    }
    uint32_t previous = inst->MaxWaitingTime;
    inst->MaxWaitingTime = NewTime;
    return previous;
}

void CyritiaIntf_SetDbgCfg(CyritiaIntf_DbgCfgType Cfg)
{
    DbgCfg = Cfg;
}

/* App's first two bytes, little-endian, are its version; a reset makes it the running one. */
void CyritiaIntf_StartFwu(uint8_t InstNo, const char* App)
{
    CyritiaStationType* station = CyritiaIntf_Station(InstNo, __func__);
    if (!station)
    {
        return;
    }
    uint8_t version[2];
    FILE* file = App ? fopen(App, "rb") : 0;
    size_t read = file ? fread(version, 1, sizeof version, file) : 0;
    if (file)
    {
        fclose(file);
    }
    if (read != sizeof version)
    {
        char msg[CYRITIA_NAME_LEN + 64];
        snprintf(msg, sizeof msg, "cannot read the application file %.*s", CYRITIA_NAME_LEN, App ? App : "(null)");
        ReportError(InstNo, CYRITIAINTF_ERROR_INIT, __func__, __LINE__, msg);
        return;
    }
    CyritiaStation_StageFwu(station, (uint16_t)(version[0] | version[1] << 8));
}

BOOL CyritiaIntf_CheckFwu(uint8_t InstNo, uint16_t* CurVer, uint16_t* NewVer)
{
    CyritiaStationType* station = CyritiaIntf_Station(InstNo, __func__);
    return station ? CyritiaStation_CheckFwu(station, CurVer, NewVer) : 0;
}

void CyritiaIntf_DbgTestFuncCall0(void)
{
    DbgData.Rsbool = 1;
}

int8_t CyritiaIntf_DbgTestFuncCall8(int8_t rsuint8data)
{
    DbgData.Rsuint8 = (uint8_t)rsuint8data;
    return rsuint8data;
}

uint16_t CyritiaIntf_DbgTestFuncCall16(uint16_t rsuint16data)
{
    DbgData.Rsuint16 = rsuint16data;
    return rsuint16data;
}

uint32_t CyritiaIntf_DbgTestFuncCall32(uint32_t rsuint32data)
{
    DbgData.Rsuint32 = rsuint32data;
    return rsuint32data;
}

void CyritiaIntf_DbgGetIntfTestData1(CyritiaIntf_DbgDataType* TestDataPtr)
{
    *TestDataPtr = DbgData;
}

/* A test error to the instance's error handler. */
void CyritiaIntf_DbgMakeError(uint8_t InstNo)
{
    ReportError(InstNo, CYRITIAINTF_ERROR_NONE, __func__, __LINE__, "test error");
}

/* A test error to the default error handler. */
void CyritiaIntf_DbgMakeErrorDefault(void)
{
    if (DefaultErrorHandler)
    {
        DefaultErrorHandler(CYRITIAINTF_ERROR_NONE, __func__, __FILE__, __LINE__, "test error");
    }
}

void SendCyritiaEmptySignal(CyritiaPrimitiveType Primitive, uint8_t InstNo, CyritiaErrorType ErrorCode)
{
    CyritiaEmptyMailType mail = { Primitive, ErrorCode };
    if (CyritiaIntf_Station(InstNo, __func__))
    {
        CyritiaIntf_SendMail(InstNo, &mail, sizeof mail);
    }
}
