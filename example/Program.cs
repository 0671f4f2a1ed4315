using System;
using System.Runtime.InteropServices;
using System.Text;
using ALVOVIK.CYRITIAInstrument;

// Opens the station on COM 3, sets relays 0 and 2 and reads them back in both forms, then sends
// itself a mail and reads it from the mail queue.
var cyritia = new CYRITIAInstrumentClass();
cyritia.CyritiaIntf_Init(null, 3, "Fixture A", 1000);
Console.WriteLine($"Opened \"{cyritia.InstanceName}\" on COM {cyritia.UartComPort} as instance {cyritia.InstanceNumber}");

ushort version = cyritia.GetVersion_Blocking(CyritiaFirmwareType.CYRITIA_FIRMWARE_TARGET).VersionInfo.VersionNo;
Console.WriteLine($"Init_Blocking(0x{version:X4}): {cyritia.Init_Blocking(version).ErrorCode}");

var relays = (CyritiaRelayNoType)(CyritiaRelayMaskType.CYRITIA_RELAYMASK_0 | CyritiaRelayMaskType.CYRITIA_RELAYMASK_2);
Console.WriteLine($"SetRelays_Blocking: {cyritia.SetRelays_Blocking((CyritiaRelayNoType)CyritiaRelayMaskType.CYRITIA_RELAYMASK_ALL, relays).ErrorCode}");
Console.WriteLine($"GetRelays_Blocking: 0x{(byte)cyritia.GetRelays_Blocking((CyritiaRelayNoType)CyritiaRelayMaskType.CYRITIA_RELAYMASK_ALL).Values:X2}");

// The confirm of the Send form comes to the mail handler installed for its primitive.
MailHandlerDef relaysHandler = (instance, mail, length) =>
{
    var cfm = Marshal.PtrToStructure<CyritiaGetRelaysCfmType>(mail);
    Console.WriteLine($"SendGetRelaysReq, mail handler: 0x{(byte)cfm.Values:X2} {cfm.ErrorCode}");
};
cyritia.InstallMailHandler(relaysHandler, CyritiaPrimitiveType.CYRITIA_GET_RELAYS_CFM);
cyritia.SendSetRelaysReq(CyritiaRelayMaskType.CYRITIA_RELAYMASK_1, CyritiaRelayMaskType.CYRITIA_RELAYMASK_1);
cyritia.SendGetRelaysReq(CyritiaRelayMaskType.CYRITIA_RELAYMASK_ALL);
cyritia.UninstallMailHandler(relaysHandler);

// A mail with no handler for its primitive waits in the queue.
cyritia.SendEmptySignal(CyritiaPrimitiveType.CYRITIA_GET_ADC_CFM, CyritiaErrorType.CYRITIA_ERR_RANGE);
Console.WriteLine($"Queued mails: {cyritia.GetQueuedMailCount()}");
for (ushort i = 0; i < cyritia.GetQueuedMailCount(); i++)
{
    var mail = Marshal.PtrToStructure<CyritiaMailType>(cyritia.ReadQueuedMail(i));
    var text = new StringBuilder(160);
    uint color = 0;
    CYRITIAInstrumentClass.DecodeMail(mail, text, ref color);
    Console.WriteLine($"  {i}: {text} (colour 0x{color:X6})");
}
cyritia.ClearMailQueue();

Console.WriteLine($"DeleteInstance: {cyritia.DeleteInstance()}");
GC.KeepAlive(relaysHandler);
