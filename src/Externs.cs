/*
 * Declares the P/Invoke bindings through which managed code drives a Cyritia instrument via the
 * native CyritiaPcIntf.dll; the class keeps no managed state, so all instance, handler and queue
 * state lives in the native library. An instance is set up with CyritiaIntf_Init, which takes a
 * pointer to an instance-number byte, and every later per-instance call takes that byte as its
 * first argument. The rest fall into three groups. CyritiaIntf_* calls manage instances, handlers,
 * the mail queue and configuration. *_Blocking calls return a confirm struct by value. Send*Req
 * calls return nothing, so replies come back through the installed mail handler or the queued-mail
 * functions.
 */
using System;
using System.Runtime.InteropServices;

using System.Text;

namespace ALVOVIK.CYRITIAInstrument
{
    /// <summary>
    /// Has no access modifier, so it is internal to the assembly; it holds only static externs, one
    /// static wrapper and a constant, and is never meant to be instantiated.
    /// </summary>
    class Externs
    {
        /// <summary>
        /// The DllImport attributes below spell the library name as a literal instead of using this
        /// constant, so renaming the library means editing every attribute as well as this value.
        /// </summary>
        internal const string DLL_NAME = "CyritiaPcIntf.dll";

        /// <summary>
        /// Returns the module handle as an int, 0 on failure. No CharSet is given, so the path goes
        /// across as ANSI and the runtime binds LoadLibraryA. Loading the library by full path
        /// before the first Cyritia call lets every later bare-name import resolve to that
        /// already-loaded module instead of searching the DLL path.
        /// </summary>
        [DllImport("kernel32")]
        public static extern int LoadLibrary(string libraryName);

        /// <summary>
        /// Declared unsafe, so callers need an unsafe context and the project must allow unsafe
        /// code. Pass the address of a local byte, e.g. &amp;inst; stack locals do not move, so no
        /// fixed block is needed. Both strings go across as null-terminated ANSI copies, and a null
        /// string arrives as a null pointer. MaxBlockTime is 16-bit, so 65535 is the largest value.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        unsafe public static extern CyritiaIntf_ErrorType CyritiaIntf_Init(byte* pInstNo, string InstName, string PortServerName, UInt32 UartComPort, UInt16 MaxBlockTime);

        /// <summary>
        /// Returns a 16-bit value and takes no instance, so it can be called before any instance
        /// exists, for example to check which library build was loaded.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt16 CyritiaIntf_GetDllVersion();

        /// <summary>
        /// Each ref argument must be definitely assigned before the call, as C# requires for ref,
        /// and the native code can overwrite it. Both StringBuilders are handed over as writable
        /// buffers the size of their Capacity, so create them with enough room, e.g. new
        /// StringBuilder(256); a shorter buffer lets native code write past its end.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern byte CyritiaIntf_GetInstanceInfo(byte Init, ref byte IntfInstNoPtr, ref byte MailInstNoPtr, System.Text.StringBuilder InstName, System.Text.StringBuilder PortServerName, ref UInt32 UartComPort, ref UInt32 UartBaudRate, ref byte RepsProgramId);

        /// <summary>
        /// Same buffer and ref rules as the call above, for one instance named by InstNo. The bool
        /// result is marshaled as a 4-byte Win32 BOOL, the default for a bool return.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool CyritiaIntf_GetThisInstanceInfo(byte InstNo, ref byte MailInstNoPtr, System.Text.StringBuilder InstName, System.Text.StringBuilder PortServerNamePtr, ref UInt32 UartComPortPtr, ref UInt32 UartBaudRatePtr, ref byte RepsProgramIdPtr);

        /// <summary>
        /// Takes the instance byte from CyritiaIntf_Init; after a true result that number should
        /// not be passed to any other call here.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool CyritiaIntf_DeleteInstance(byte InstNo);

        /// <summary>
        /// TimeOut is 16-bit, so 65535 is its largest value; the bool result is a 4-byte Win32
        /// BOOL.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool CyritiaIntf_CheckConnection(byte Instance, UInt16 TimeOut);

        /// <summary>
        /// The delegate is turned into a native function pointer that stays valid only while the
        /// delegate object lives. Keep the instance in a field for as long as the handler is
        /// installed; a delegate created inline can be garbage-collected, and the library would
        /// then call freed code. Primitive selects which mail kind the handler is registered for.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void CyritiaIntf_InstallMailHandler(byte Instance, [MarshalAs(UnmanagedType.FunctionPtr)] MailHandlerDef MailHandler, CyritiaPrimitiveType Primitive);

        /// <summary>
        /// Pass the same delegate instance that was installed. No MarshalAs is given here, but a
        /// delegate parameter marshals as a function pointer by default, so it matches the
        /// installing call.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void CyritiaIntf_UninstallMailHandler(byte InstNo, MailHandlerDef Hdl);

        /// <summary>
        /// Has the same lifetime rule as the mail handler: keep the delegate referenced for as long
        /// as the library may report errors on this instance.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void CyritiaIntf_InstallErrorHandler(byte Instance, [MarshalAs(UnmanagedType.FunctionPtr)] ErrorHandlerDef ErrorHandler);

        /// <summary>
        /// Takes no instance number, so the handler is registered library-wide rather than per
        /// instance. Keep the delegate alive for the whole time it stays installed.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void CyritiaIntf_InstallDefaultErrorHandler([MarshalAs(UnmanagedType.FunctionPtr)] DefaultErrorHandlerDef ErrorHandler);

        /// <summary>
        /// Per-instance log callback; the delegate must stay referenced while installed, as with
        /// the other handlers.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void CyritiaIntf_InstallLogHandler(byte Instance, [MarshalAs(UnmanagedType.FunctionPtr)] LogHandlerDef LogHandler);

        /// <summary>
        /// Returns a raw native pointer rather than a marshaled struct, so the caller converts it,
        /// e.g. with Marshal.PtrToStructure, into the managed mail layout. Check for IntPtr.Zero
        /// before converting.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern System.IntPtr CyritiaIntf_ReadQueuedMail(byte InstNo, UInt16 Index);

        /// <summary>
        /// Index is 16-bit, as in CyritiaIntf_ReadQueuedMail, so reading an entry and then removing
        /// it use the same index value.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void CyritiaIntf_RemoveQueuedMail(byte InstNo, UInt16 Index);

        /// <summary>
        /// Returns the queue length as UInt16, so at most 65535 entries can be reported for one
        /// instance.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt16 CyritiaIntf_GetQueuedMailCount(byte InstNo);

        /// <summary>
        /// Empties the instance's mail queue in one call instead of removing entries one index at a
        /// time.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void CyritiaIntf_ClearMailQueue(byte InstNo);

        /// <summary>
        /// The config struct is passed by value, so its managed layout must match the native one
        /// field for field; writing back the value from CyritiaIntf_GetConfiguration with one field
        /// changed keeps the other settings as they were.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void CyritiaIntf_SetConfiguration(byte InstNo, CyritiaIntf_CfgType Cfg);

        /// <summary>
        /// Returns the config struct by value, decoded with the same managed layout that
        /// CyritiaIntf_SetConfiguration sends.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaIntf_CfgType CyritiaIntf_GetConfiguration(byte InstNo);

        /// <summary>
        /// Takes and returns a 32-bit time for the instance; the meaning of the return value is
        /// defined by the native library.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 CyritiaIntf_SetMaxWaitingTime(byte InstNo, UInt32 NewTime);

        /// <summary>
        /// The mail struct is passed by value. DestBuf receives text up to its Capacity, and
        /// ColorDest must be assigned before the call because it is passed by ref.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void CyritiaIntf_DecodeMail(CyritiaMailType MailPtr, System.Text.StringBuilder DestBuf, ref UInt32 ColorDest);

        /// <summary>
        /// Writes the text for a primitive into DestBuf, so size its Capacity before the call.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void CyritiaIntf_DecodePrimitive(CyritiaPrimitiveType Primitive, System.Text.StringBuilder DestBuf);

        /// <summary>
        /// Writes the text for an error code into DestBuf, with the same capacity rule as the other
        /// decode calls.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void CyritiaIntf_DecodeErrorCode(CyritiaErrorType Error, System.Text.StringBuilder DestBuf);

        /// <summary>
        /// Takes no instance, so the debug config applies to the library as a whole.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void CyritiaIntf_SetDbgCfg(CyritiaIntf_DbgCfgType Cfg);

        /// <summary>
        /// Both version arguments are 16-bit refs and must be assigned before the call; the bool
        /// result is a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool CyritiaIntf_CheckFwu(byte InstNo, ref UInt16 CurVer, ref UInt16 NewVer);

        /// <summary>
        /// App goes across as a null-terminated ANSI string.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void CyritiaIntf_StartFwu(byte InstNo, string App);

        /// <summary>
        /// Has no arguments or result, so it only checks that the export can be found and called
        /// with this convention.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void CyritiaIntf_DbgTestFuncCall0();

        /// <summary>
        /// The debug calls from here to the 32-bit one each take and return the same width, 8, 16
        /// or 32 bits, which tests how each integer size crosses the managed/native boundary. The
        /// 8-bit one is signed.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern sbyte CyritiaIntf_DbgTestFuncCall8(sbyte rsuint8data);

        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt16 CyritiaIntf_DbgTestFuncCall16(UInt16 rsuint16data);

        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 CyritiaIntf_DbgTestFuncCall32(UInt32 rsuint32data);

        /// <summary>
        /// TestDataPtr is passed by ref, so the native code fills the caller's struct in place; its
        /// layout must match the native definition.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void CyritiaIntf_DbgGetIntfTestData1(ref CyritiaIntf_DbgDataType TestDataPtr);

        /// <summary>
        /// The per-instance form takes the instance number; the next declaration is the
        /// library-wide form without one.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void CyritiaIntf_DbgMakeError(byte InstNo);

        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void CyritiaIntf_DbgMakeErrorDefault();
        
        /// <summary>
        /// Every *_Blocking import returns its confirm struct by value, so each managed Cfm type
        /// must match the native layout. No EntryPoint is given, so the method name is the symbol
        /// looked up: renaming a method here changes which export is bound.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetPulseCfmType CyritiaGetPulse_Blocking(byte InstNo,
            CyritiaPulseDestinationType Output
            );
        
        /// <summary>
        /// Output and PulseMode are passed in this order as enums; the size of each enum's
        /// underlying type is how many bytes cross per argument.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetPulseCfmType CyritiaSetPulse_Blocking(byte InstNo,
            CyritiaPulseDestinationType Output
            ,
            CyritiaPulseModeType PulseMode
            );
        
        /// <summary>
        /// Cfg is an enum or struct passed by value, so its layout and size must match the native
        /// declaration.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetAdcCfmType CyritiaGetAdc_Blocking(byte Instance,
            CyritiaAdcCfgType Cfg
            );
        
        /// <summary>
        /// UnmanagedType.Bool sends the flag as a 4-byte Win32 BOOL, 1 for true and 0 for false,
        /// not as a 1-byte C bool.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetAdc0RouteCfmType CyritiaSetAdc0Route_Blocking(byte Instance,
            [MarshalAs(UnmanagedType.Bool)]bool UseInternal
            );
        
        /// <summary>
        /// Attenuation is a byte, so values run 0 to 255; arguments are positional, so Input,
        /// Attenuation and Mode must keep this order.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetAudiolvlCfmType CyritiaGetAudiolvl_Blocking(byte Instance,
            CyritiaAudioInputType Input
            ,
            byte Attenuation
            ,
            CyritiaAudioLvlMeasureModeType Mode
            );
        
        /// <summary>
        /// Has the same argument shape as the audio-level call, with a distortion mode enum in
        /// place of the level mode.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetDistortionCfmType CyritiaGetDistortion_Blocking(byte Instance,
            CyritiaAudioInputType Input
            ,
            byte Attenuation
            ,
            CyritiaDistortionMeasureModeType Mode
            );
        
        /// <summary>
        /// Value is a signed 32-bit int, so negative values go across unchanged.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetDacCfmType CyritiaSetDac_Blocking(byte Instance,
            CyritiaDacChannelType Channel
            ,
            int Value
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetDacCfmType CyritiaGetDac_Blocking(byte Instance,
            CyritiaDacChannelType Channel
            );
        
        /// <summary>
        /// Frequency and Level are both signed 32-bit ints; swapping them compiles without error
        /// because their types match, so keep the order.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetAudioGeneratorCfmType CyritiaSetAudioGenerator_Blocking(byte InstNo,
            CyritiaAudioGenChannelType Channel
            ,
            int Frequency
            ,
            int Level
            );
        
        /// <summary>
        /// Ratio is a byte, so 0 to 255, and Frequency is a 32-bit int.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetPwmGeneratorCfmType CyritiaSetPwmGenerator_Blocking(byte InstNo,
            byte Ratio
            ,
            int Frequency
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetPwmGeneratorCfmType CyritiaGetPwmGenerator_Blocking(byte InstNo
            );
        
        /// <summary>
        /// The single-input form takes one interrupt number; the next declaration reads several at
        /// once through a mask.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetInterruptInputCfmType CyritiaGetInterruptInput_Blocking(byte InstNo,
            CyritiaInterruptNoType InterruptNo
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetInterruptInputsCfmType CyritiaGetInterruptInputs_Blocking(byte InstNo,
            CyritiaInterruptMaskType Mask
            );
        
        /// <summary>
        /// directMode is a byte here, while SendCyritiaSetRfSwitchReq takes a bool marshaled as 4
        /// bytes, so callers pass 0 or 1 to this form and true or false to the request form.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetRfSwitchCfmType CyritiaSetRfSwitch_Blocking(byte InstNo,
            ushort setting
            ,
            byte directMode
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetRfSwitchCfmType CyritiaGetRfSwitch_Blocking(byte InstNo
            );
        
        /// <summary>
        /// Mask and State share one type, so a call such as (inst, m, m) sets every relay in m, and
        /// (inst, m, 0) clears them, assuming the enum values are bit flags.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetRelaysCfmType CyritiaSetRelays_Blocking(byte Instance,
            CyritiaRelayNoType Mask
            ,
            CyritiaRelayNoType State
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetRelaysCfmType CyritiaGetRelays_Blocking(byte Instance,
            CyritiaRelayNoType Mask
            );
        
        /// <summary>
        /// Active is sent as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetRelayCfmType CyritiaSetRelay_Blocking(byte InstNo,
            CyritiaRelayNoType No
            ,
            [MarshalAs(UnmanagedType.Bool)]bool Active
            );
        
        /// <summary>
        /// Takes the relay number as a plain byte, while the set call takes CyritiaRelayNoType, so
        /// callers cast the enum when reading back a relay they have set.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetRelayCfmType CyritiaGetRelay_Blocking(byte InstNo,
            byte No
            );
        
        /// <summary>
        /// Outputs carries the new states and Mask selects which outputs they apply to.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetOutputsCfmType CyritiaSetOutputs_Blocking(byte Instance,
            CyritiaOutputMaskType Mask
            ,
            CyritiaOutputNoType Outputs
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetOutputsCfmType CyritiaGetOutputs_Blocking(byte Instance,
            CyritiaOutputMaskType Mask
            );
        
        /// <summary>
        /// State is a CyritiaPulseModeType here, while SendCyritiaSetOutputReq takes a bool, so the
        /// two paths need different argument values.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetOutputCfmType CyritiaSetOutput_Blocking(byte Instance,
            CyritiaOutputNoType OutputNo
            ,
            CyritiaPulseModeType State
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetOutputCfmType CyritiaGetOutput_Blocking(byte Instance,
            CyritiaOutputNoType OutputNo
            );
        
        /// <summary>
        /// The single-input form takes one input number; the next declaration reads several at once
        /// through a mask.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetInputCfmType CyritiaGetInput_Blocking(byte Instance,
            CyritiaInputNoType No
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetInputsCfmType CyritiaGetInputs_Blocking(byte Instance,
            CyritiaInputMaskType Mask
            );
        
        /// <summary>
        /// Active is sent as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetAirvalveCfmType CyritiaSetAirvalve_Blocking(byte Instance,
            [MarshalAs(UnmanagedType.Bool)]bool Active
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetAirvalveCfmType CyritiaGetAirvalve_Blocking(byte Instance
            );
        
        /// <summary>
        /// Both flags are separate 4-byte BOOLs in the order Active, AutoDeactive; swapping them
        /// compiles without error.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetMagnetCfmType CyritiaSetMagnet_Blocking(byte Instance,
            [MarshalAs(UnmanagedType.Bool)]bool Active
            ,
            [MarshalAs(UnmanagedType.Bool)]bool AutoDeactive
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetMagnetCfmType CyritiaGetMagnet_Blocking(byte Instance
            );
        
        /// <summary>
        /// Sets or reads one front LED by number; the mask forms below cover several in one call.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetFrontLedCfmType CyritiaSetFrontLed_Blocking(byte InstNo,
            CyritiaFrontLedNoType No
            ,
            [MarshalAs(UnmanagedType.Bool)]bool Active
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetFrontLedCfmType CyritiaGetFrontLed_Blocking(byte InstNo,
            CyritiaFrontLedNoType No
            );
        
        /// <summary>
        /// Mask selects the LEDs and State gives their new values, both as CyritiaFrontLedMaskType.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetFrontLedsCfmType CyritiaSetFrontLeds_Blocking(byte InstNo,
            CyritiaFrontLedMaskType Mask
            ,
            CyritiaFrontLedMaskType State
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetFrontLedsCfmType CyritiaGetFrontLeds_Blocking(byte InstNo,
            CyritiaFrontLedMaskType Mask
            );
        
        /// <summary>
        /// Sets or reads one fixture control by number; the mask forms below cover several in one
        /// call.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetFixtureControlCfmType CyritiaSetFixtureControl_Blocking(byte InstNo,
            CyritiaFixtureControlNoType No
            ,
            [MarshalAs(UnmanagedType.Bool)]bool Active
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetFixtureControlCfmType CyritiaGetFixtureControl_Blocking(byte InstNo,
            CyritiaFixtureControlNoType No
            );
        
        /// <summary>
        /// Uses the same Mask and State pattern as the relay, output and LED mask calls.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetFixtureControlsCfmType CyritiaSetFixtureControls_Blocking(byte InstNo,
            CyritiaFixtureControlMaskType Mask
            ,
            CyritiaFixtureControlMaskType State
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetFixtureControlsCfmType CyritiaGetFixtureControls_Blocking(byte InstNo,
            CyritiaFixtureControlMaskType Mask
            );
        
        /// <summary>
        /// Insert is sent as a 4-byte BOOL here; an overload taking a byte binds the same export
        /// further down. A bool argument picks this one, and a byte or an int literal in range
        /// picks the byte one.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetInsertInfoCfmType CyritiaGetInsertInfo_Blocking(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool Insert
            );
        
        /// <summary>
        /// VersionInfo is a struct passed by value, so its managed layout must match; the
        /// byte-Insert overload below sends the same fields.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetInsertInfoCfmType CyritiaSetInsertInfo_Blocking(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool Insert
            ,
            uint TypeInfo
            ,
            ushort Id
            ,
            CyritiaVersionInfoType VersionInfo
            );
        
        /// <summary>
        /// State reuses CyritiaPulseModeType, as the output call does, while the request form takes
        /// a bool.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetUsbControlCfmType CyritiaSetUsbControl_Blocking(byte InstNo,
            CyritiaUsbControlNoType UsbNo
            ,
            CyritiaPulseModeType State
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetUsbControlCfmType CyritiaGetUsbControl_Blocking(byte InstNo,
            CyritiaUsbControlNoType UsbNo
            );
        
        /// <summary>
        /// Mode is an enum passed by value; its underlying type sets the argument size.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetUutSercomCfmType CyritiaSetUutSercom_Blocking(byte InstNo,
            CyritiaUutSercomControlType Mode
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetUutSercomCfmType CyritiaGetUutSercom_Blocking(byte InstNo
            );
        
        /// <summary>
        /// State is sent as a 4-byte BOOL.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetPsuSwitchCfmType CyritiaSetPsuSwitch_Blocking(byte Instance,
            [MarshalAs(UnmanagedType.Bool)]bool State
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetPsuSwitchCfmType CyritiaGetPsuSwitch_Blocking(byte Instance
            );
        
        /// <summary>
        /// Internal is sent as a 4-byte BOOL.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetPsuSelectionCfmType CyritiaSetPsuSelection_Blocking(byte Instance,
            [MarshalAs(UnmanagedType.Bool)]bool Internal
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetPsuSelectionCfmType CyritiaGetPsuSelection_Blocking(byte Instance
            );
        
        /// <summary>
        /// Voltage is a signed 16-bit value, so -32768 to 32767 is all it can carry; larger values
        /// must be scaled before the call.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetPsuVoltageCfmType CyritiaSetPsuVoltage_Blocking(byte Instance,
            short Voltage
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetPsuVoltageCfmType CyritiaGetPsuVoltage_Blocking(byte Instance
            );
        
        /// <summary>
        /// Current is a signed 16-bit value, paired with a range enum that is passed after it.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetPsuCurrentCfmType CyritiaSetPsuCurrent_Blocking(byte Instance,
            short Current
            ,
            CyritiaCurrentRangeType Range
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetPsuCurrentCfmType CyritiaGetPsuCurrent_Blocking(byte Instance
            );
        
        /// <summary>
        /// The native function always takes SwAvgCount. Calling with the instance number alone
        /// binds here and passes a count of 1 to the overload below.
        /// </summary>
        public static CyritiaGetPsuAvgCurrentCfmType CyritiaGetPsuAvgCurrent_Blocking(byte Instance
            )
        {
            // The literal 1 is a constant int within byte range, so it converts implicitly to byte
            // and binds to the two-argument extern, not back to this one-argument method.
            return CyritiaGetPsuAvgCurrent_Blocking(Instance, 1);
        }
        
        /// <summary>
        /// Time is an enum choosing the measurement window, passed by value.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetPsuPeakCurrentCfmType CyritiaGetPsuPeakCurrent_Blocking(byte Instance,
            CyritiaPeakCurrentMeasureTimeType Time
            );
        
        /// <summary>
        /// The get form takes only State; the set form below adds the pattern struct, which must
        /// match the native layout.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetPulsePatternCfmType CyritiaGetPulsePattern_Blocking(byte InstNo,
            CyritiaPulseModeType State
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetPulsePatternCfmType CyritiaSetPulsePattern_Blocking(byte InstNo,
            CyritiaPulseModeType State
            ,
            CyritiaPulsePatternDefinitionType Pattern
            );
        
        /// <summary>
        /// Version is a 16-bit value that the instrument receives at init.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaInitCfmType CyritiaInit_Blocking(byte Instance,
            ushort Version
            );
        
        /// <summary>
        /// Takes only the instance number and returns the status confirm struct.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetStatusCfmType CyritiaGetStatus_Blocking(byte InstNo
            );
        
        /// <summary>
        /// Firmware selects which firmware's version is returned.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetVersionCfmType CyritiaGetVersion_Blocking(byte Instance,
            CyritiaFirmwareType Firmware
            );
        
        /// <summary>
        /// Only this import sets SetLastError, so Marshal.GetLastWin32Error reflects this call and
        /// no other declared here.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern CyritiaGetFirmwareInfoCfmType CyritiaGetFirmwareInfo_Blocking(byte InstNo
            );
        
        /// <summary>
        /// ByteCount is a byte, so one call moves at most 255 bytes; Addr is 16-bit; Data is a
        /// struct passed by value.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaWriteUserdataCfmType CyritiaWriteUserdata_Blocking(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool Fixture
            ,
            ushort Addr
            ,
            byte ByteCount
            ,
            CyritiaUserDataType Data
            );
        
        /// <summary>
        /// Uses the same Fixture, Addr and ByteCount arguments as the write call, so a read-back
        /// with matching values covers the bytes just written.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaReadUserdataCfmType CyritiaReadUserdata_Blocking(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool Fixture
            ,
            ushort Addr
            ,
            byte ByteCount
            );
        
        /// <summary>
        /// Enable is a byte here, while SendCyritiaSetFeatureAccessReq sends a 4-byte BOOL; the
        /// password struct is passed by value.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetFeatureAccessCfmType CyritiaSetFeatureAccess_Blocking(byte InstNo,
            CyritiaFeatureType Feature
            ,
            byte Enable
            ,
            CyritiaPasswordType Password
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetFeatureAccessCfmType CyritiaGetFeatureAccess_Blocking(byte InstNo,
            CyritiaFeatureType Feature
            );
        
        /// <summary>
        /// The access mode and password struct are passed by value, in this order.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetAccessModeCfmType CyritiaSetAccessMode_Blocking(byte Instance,
            CyritiaAccessModeType AccessMode
            ,
            CyritiaPasswordType Password
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetAccessModeCfmType CyritiaGetAccessMode_Blocking(byte InstNo
            );
        
        /// <summary>
        /// Ch is an audio input enum, and Attenuation is a byte from 0 to 255.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaDbgSetAttenuatorCfmType CyritiaDbgSetAttenuator_Blocking(byte InstNo,
            CyritiaAudioInputType Ch
            ,
            byte Attenuation
            );
        
        /// <summary>
        /// Cfg is a raw byte here, while CyritiaGetAdc_Blocking takes the CyritiaAdcCfgType type.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaDbgReadAdcCfmType CyritiaDbgReadAdc_Blocking(byte InstNo,
            byte Cfg
            );
        
        /// <summary>
        /// DacCh is a BOOL choosing one of two channels, and Data is a 16-bit raw value.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaDbgSetDacCfmType CyritiaDbgSetDac_Blocking(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool DacCh
            ,
            ushort Data
            );
        
        /// <summary>
        /// Writes a 16-bit word to the chosen expander; the read calls below return expander
        /// contents in their confirm structs.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaDbgWriteOutputExpanderCfmType CyritiaDbgWriteOutputExpander_Blocking(byte Instance,
            CyritiaExpanderNoType ExpanderNo
            ,
            ushort Data
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaDbgReadOutputExpanderCfmType CyritiaDbgReadOutputExpander_Blocking(byte InstNo,
            CyritiaExpanderNoType ExpanderNo
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaDbgReadInputExpanderCfmType CyritiaDbgReadInputExpander_Blocking(byte InstNo
            );
        
        /// <summary>
        /// Arguments go in the order Source, StateMode, ActiveLow, DebounceTime; DebounceTime is a
        /// byte, so 0 to 255.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetInputMonitorCfmType CyritiaSetInputMonitor_Blocking(byte InstNo,
            CyritiaInputMonitorSourceType Source
            ,
            CyritiaStateChangeType StateMode
            ,
            [MarshalAs(UnmanagedType.Bool)]bool ActiveLow
            ,
            byte DebounceTime
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetInputMonitorCfmType CyritiaGetInputMonitor_Blocking(byte InstNo,
            CyritiaInputMonitorSourceType Source
            );
        
        /// <summary>
        /// Both serial numbers are sent in one call, where SendCyritiaSetSerialnoReq sends one at a
        /// time with a SetPrimary flag.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetSerialnoCfmType CyritiaSetSerialno_Blocking(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool PsuSerial
            ,
            uint PrimSerialNo
            ,
            uint SecSerialNo
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetSerialnoCfmType CyritiaGetSerialno_Blocking(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool PsuSerial
            );
        
        /// <summary>
        /// ProdDate is a struct passed by value, and the Psu flag is a 4-byte BOOL.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetProdDateCfmType CyritiaSetProdDate_Blocking(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool Psu
            ,
            CyritiaDateType ProdDate
            );
        
        /// <summary>
        /// The lowercase d in Proddate is the exact export name looked up, as no EntryPoint is
        /// given, so it must not be changed to match the set call.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetProdDateCfmType CyritiaGetProddate_Blocking(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool Psu
            );
        
        /// <summary>
        /// SwitchVoltageOn is sent as a 4-byte BOOL.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaResetPsuCurrentlimCfmType CyritiaResetPsuCurrentlim_Blocking(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool SwitchVoltageOn
            );
        
        /// <summary>
        /// The config struct is passed by value; the get call returns it in its confirm struct.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetScbBusCfgCfmType CyritiaSetScbBusCfg_Blocking(byte InstNo,
            CyritiaScbBusCfgType Cfg
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetScbBusCfgCfmType CyritiaGetScbBusCfg_Blocking(byte InstNo
            );
        
        /// <summary>
        /// Data is a 32-bit uint, so it holds at most 32 bits; BitCount is a byte.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaWriteScbBusCfmType CyritiaWriteScbBus_Blocking(byte InstNo,
            uint Data
            ,
            byte BitCount
            );
        
        /// <summary>
        /// PsuTemp is a byte here but a BOOL in SendCyritiaGetTemperatureReq; pass 0 or 1.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetTemperatureCfmType CyritiaGetTemperature_Blocking(byte InstNo,
            byte PsuTemp
            );
        
        /// <summary>
        /// Psu is a byte flag, matching the request form below.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetManufacturerInfoCfmType CyritiaGetManufacturerInfo_Blocking(byte InstNo,
            byte Psu
            );
        
        /// <summary>
        /// This overload adds SwAvgCount to the one-argument form above, which calls it with a
        /// count of 1.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetPsuAvgCurrentCfmType CyritiaGetPsuAvgCurrent_Blocking(byte InstNo,
            byte SwAvgCount
            );
        
        /// <summary>
        /// Byte overload of the insert-info read; an int literal such as 1 binds here, since a
        /// constant int in range converts to byte but not to bool.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetInsertInfoCfmType CyritiaGetInsertInfo_Blocking(byte InstNo,
            byte Insert
            );
        
        /// <summary>
        /// Byte overload of the insert-info write; the same binding rule applies as for the read
        /// above.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetInsertInfoCfmType CyritiaSetInsertInfo_Blocking(byte InstNo,
            byte Insert
            ,
            uint TypeInfo
            ,
            ushort Id
            ,
            CyritiaVersionInfoType VersionInfo
            );
        
        /// <summary>
        /// Increment is a byte passed after the counter selector.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaGetTestCounterCfmType CyritiaGetTestCounter_Blocking(byte InstNo,
            CyritiaTestCounterType Counter
            ,
            byte Increment
            );
        
        /// <summary>
        /// Takes two sense inputs, A and B, plus a continuous flag, while
        /// SendCyritiaSetInterruptSenseReq takes one source in a different order.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern CyritiaSetInterruptSenseCfmType CyritiaSetInterruptSense_Blocking(byte InstNo,
            CyritiaInterruptSenseModeType Mode
            ,
            CyritiaInterruptNoType SenseInputA
            ,
            CyritiaInterruptNoType SenseInputB
            ,
            byte ContinousMode
            );
        
        /// <summary>
        /// Unlike the other Send*Req calls, this one names the primitive and an error code
        /// directly; the primitive comes before the instance number.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaEmptySignal(CyritiaPrimitiveType Primitive,
            byte InstNo
            ,
            CyritiaErrorType ErrorCode
            );
        
        /// <summary>
        /// Each Send*Req call returns void. The only reply paths declared in this class are the
        /// installed mail handler and the queued-mail functions, so a caller waits there for the
        /// matching confirm.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetAdcReq(byte InstNo,
            CyritiaAdcCfgType Cfg
            );
        
        /// <summary>
        /// UseAdc is sent as a 4-byte BOOL.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetAdc0RouteReq(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool UseAdc
            );
        
        /// <summary>
        /// Same argument order as the blocking audio-level call: Input, Attenuation, Mode.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetAudiolvlReq(byte InstNo,
            CyritiaAudioInputType Input
            ,
            byte Attenuation
            ,
            CyritiaAudioLvlMeasureModeType Mode
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetDistortionReq(byte InstNo,
            CyritiaAudioInputType Input
            ,
            byte Attenuation
            ,
            CyritiaDistortionMeasureModeType Mode
            );
        
        /// <summary>
        /// Value is a signed 32-bit int, as in the blocking form.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetDacReq(byte InstNo,
            CyritiaDacChannelType Channel
            ,
            int Value
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetDacReq(byte InstNo,
            CyritiaDacChannelType Channel
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetAudioGeneratorReq(byte InstNo,
            CyritiaAudioGenChannelType Channel
            ,
            int Frequency
            ,
            int Level
            );
        
        /// <summary>
        /// Ratio is a byte and Frequency is an int, as in the blocking form.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetPwmGeneratorReq(byte InstNo,
            byte Ratio
            ,
            int Frequency
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetPwmGeneratorReq(byte InstNo
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetInterruptInputReq(byte InstNo,
            CyritiaInterruptNoType InterruptNo
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetInterruptInputsReq(byte InstNo,
            CyritiaInterruptMaskType Mask
            );
        
        /// <summary>
        /// DirectMode is a 4-byte BOOL here, where the blocking form takes a byte.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetRfSwitchReq(byte InstNo,
            ushort Setting
            ,
            [MarshalAs(UnmanagedType.Bool)]bool DirectMode
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetRfSwitchReq(byte InstNo
            );
        
        /// <summary>
        /// Active is a BOOL here, where the blocking relay-read form takes a plain byte number.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetRelayReq(byte InstNo,
            CyritiaRelayNoType No
            ,
            [MarshalAs(UnmanagedType.Bool)]bool Active
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetRelayReq(byte InstNo,
            CyritiaRelayNoType No
            );
        
        /// <summary>
        /// Uses CyritiaRelayMaskType for both mask and state, while CyritiaSetRelays_Blocking types
        /// them as CyritiaRelayNoType.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetRelaysReq(byte InstNo,
            CyritiaRelayMaskType Mask
            ,
            CyritiaRelayMaskType State
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetRelaysReq(byte InstNo,
            CyritiaRelayMaskType Mask
            );
        
        /// <summary>
        /// Active is a BOOL, while the blocking form takes a CyritiaPulseModeType state.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetOutputReq(byte InstNo,
            CyritiaOutputNoType No
            ,
            [MarshalAs(UnmanagedType.Bool)]bool Active
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetOutputReq(byte InstNo,
            CyritiaOutputNoType No
            );
        
        /// <summary>
        /// State is typed as a mask here, while the blocking set-outputs call types it as
        /// CyritiaOutputNoType.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetOutputsReq(byte InstNo,
            CyritiaOutputMaskType Mask
            ,
            CyritiaOutputMaskType State
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetOutputsReq(byte InstNo,
            CyritiaOutputMaskType Mask
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetInputReq(byte InstNo,
            CyritiaInputNoType No
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetInputsReq(byte InstNo,
            CyritiaInputMaskType Mask
            );
        
        /// <summary>
        /// Active is sent as a 4-byte BOOL.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetAirvalveReq(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool Active
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetAirvalveReq(byte InstNo
            );
        
        /// <summary>
        /// Active comes before AutoDeactive, both as 4-byte BOOLs, matching the blocking form.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetMagnetReq(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool Active
            ,
            [MarshalAs(UnmanagedType.Bool)]bool AutoDeactive
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetMagnetReq(byte InstNo
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetFrontLedReq(byte InstNo,
            CyritiaFrontLedNoType No
            ,
            [MarshalAs(UnmanagedType.Bool)]bool Active
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetFrontLedReq(byte InstNo,
            CyritiaFrontLedNoType No
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetFrontLedsReq(byte InstNo,
            CyritiaFrontLedMaskType Mask
            ,
            CyritiaFrontLedMaskType State
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetFrontLedsReq(byte InstNo,
            CyritiaFrontLedMaskType Mask
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetFixtureControlReq(byte InstNo,
            CyritiaFixtureControlNoType No
            ,
            [MarshalAs(UnmanagedType.Bool)]bool Active
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetFixtureControlReq(byte InstNo,
            CyritiaFixtureControlNoType No
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetFixtureControlsReq(byte InstNo,
            CyritiaFixtureControlMaskType Mask
            ,
            CyritiaFixtureControlMaskType State
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetFixtureControlsReq(byte InstNo,
            CyritiaFixtureControlMaskType Mask
            );
        
        /// <summary>
        /// Active is a BOOL here, where the blocking form takes a CyritiaPulseModeType state.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetUsbControlReq(byte InstNo,
            CyritiaUsbControlNoType UsbNo
            ,
            [MarshalAs(UnmanagedType.Bool)]bool Active
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetUsbControlReq(byte InstNo,
            CyritiaUsbControlNoType UsbNo
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetUutSercomReq(byte InstNo,
            CyritiaUutSercomControlType Mode
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetUutSercomReq(byte InstNo
            );
        
        /// <summary>
        /// The config struct is passed by value, as in the blocking form.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetScbBusCfgReq(byte InstNo,
            CyritiaScbBusCfgType Cfg);

        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetScbBusCfgReq(byte InstNo
            );
        
        /// <summary>
        /// Data is 32 bits and BitCount is a byte, as in the blocking form.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaWriteScbBusReq(byte InstNo,
            uint Data
            ,
            byte BitCount
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetPsuSwitchReq(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool State
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetPsuSwitchReq(byte InstNo
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetPsuSelectionReq(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool Internal
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetPsuSelectionReq(byte InstNo
            );
        
        /// <summary>
        /// Voltage is a signed 16-bit value, matching the blocking form.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetPsuVoltageReq(byte InstNo,
            short Voltage
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetPsuVoltageReq(byte InstNo
            );
        
        /// <summary>
        /// Current is signed 16-bit and comes before Range, as in the blocking form.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetPsuCurrentReq(byte InstNo,
            short Current
            ,
            CyritiaCurrentRangeType Range
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetPsuCurrentReq(byte InstNo
            );
        
        /// <summary>
        /// Time is the same window enum as the blocking peak-current call.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetPsuPeakCurrentReq(byte InstNo,
            CyritiaPeakCurrentMeasureTimeType Time
            );
        
        /// <summary>
        /// SwitchVoltageOn is sent as a 4-byte BOOL.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaResetPsuCurrentlimReq(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool SwitchVoltageOn
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetPulseReq(byte InstNo,
            CyritiaPulseDestinationType Output
            ,
            CyritiaPulseModeType PulseMode
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetPulseReq(byte InstNo,
            CyritiaPulseDestinationType Output
            );
        
        /// <summary>
        /// The pattern struct is passed by value, so its layout must match the native one.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetPulsePatternReq(byte InstNo,
            CyritiaPulseModeType State
            ,
            CyritiaPulsePatternDefinitionType Pattern
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetPulsePatternReq(byte InstNo,
            CyritiaPulseModeType State
            );
        
        /// <summary>
        /// StateChangeMode, ActiveLow and DebounceTime follow the same order as in the blocking
        /// form.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetInputMonitorReq(byte InstNo,
            CyritiaInputMonitorSourceType Source
            ,
            CyritiaStateChangeType StateChangeMode
            ,
            [MarshalAs(UnmanagedType.Bool)]bool ActiveLow
            ,
            byte DebounceTime
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetInputMonitorReq(byte InstNo,
            CyritiaInputMonitorSourceType Source
            );
        
        /// <summary>
        /// Version is 16-bit, as in CyritiaInit_Blocking.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaInitReq(byte InstNo,
            ushort Version
            );
        
        /// <summary>
        /// Takes only the instance number; no blocking reset form is declared here, so a reset
        /// reply can only come back through a handler or the queue.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaResetReq(byte InstNo
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetStatusReq(byte InstNo
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetVersionReq(byte InstNo,
            CyritiaFirmwareType Firmware
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetFirmwareInfoReq(byte InstNo
            );
        
        /// <summary>
        /// Insert is a byte here, matching the byte overloads of the blocking insert-info calls.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetInsertInfoReq(byte InstNo,
            byte Insert
            );
        
        /// <summary>
        /// Same fields as the byte overload of CyritiaSetInsertInfo_Blocking, with VersionInfo
        /// passed by value.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetInsertInfoReq(byte InstNo,
            byte Insert
            ,
            uint TypeInfo
            ,
            ushort Id
            ,
            CyritiaVersionInfoType VersionInfo
            );
        
        /// <summary>
        /// The fixture-ID pair exists only as requests here; the set form takes a 16-bit Id.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetFixtureIdReq(byte InstNo
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetFixtureIdReq(byte InstNo,
            ushort Id
            );
        
        /// <summary>
        /// Sends one serial number per call, with SetPrimary choosing which of the two it replaces;
        /// the blocking form sets both together.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetSerialnoReq(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool PsuSerial
            ,
            [MarshalAs(UnmanagedType.Bool)]bool SetPrimary
            ,
            uint SerialNo
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetSerialnoReq(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool PsuSerial
            );
        
        /// <summary>
        /// PsuTemp is a 4-byte BOOL here, where the blocking form takes a byte.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetTemperatureReq(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool PsuTemp
            );
        
        /// <summary>
        /// ByteCount is a byte, so at most 255 bytes per request, as in the blocking write.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaWriteUserdataReq(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool Fixture
            ,
            ushort Addr
            ,
            byte ByteCount
            ,
            CyritiaUserDataType Data
            );
        
        /// <summary>
        /// Uses the same Fixture, Addr and ByteCount arguments as the write request.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaReadUserdataReq(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool Fixture
            ,
            ushort Addr
            ,
            byte ByteCount
            );
        
        /// <summary>
        /// Enable is a 4-byte BOOL here, where the blocking form takes a byte.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetFeatureAccessReq(byte InstNo,
            CyritiaFeatureType Feature
            ,
            [MarshalAs(UnmanagedType.Bool)]bool Enable
            ,
            CyritiaPasswordType Password
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetFeatureAccessReq(byte InstNo,
            CyritiaFeatureType Feature
            );
        
        /// <summary>
        /// Takes an access-mode enum and a password struct by value, as in the blocking form.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetAccessModeReq(byte InstNo,
            CyritiaAccessModeType AccessMode
            ,
            CyritiaPasswordType Password
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetAccessModeReq(byte InstNo
            );
        
        /// <summary>
        /// Channel is a raw byte here, where the blocking form takes CyritiaAudioInputType.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaDbgSetAttenuatorReq(byte InstNo,
            byte Channel
            ,
            byte Attenuation
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaDbgReadAdcReq(byte InstNo,
            byte Cfg
            );
        
        /// <summary>
        /// DacCh is a BOOL selecting one of two channels, and Data is a 16-bit raw value.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaDbgSetDacReq(byte InstNo,
            [MarshalAs(UnmanagedType.Bool)]bool DacCh
            ,
            ushort Data
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaDbgWriteOutputExpanderReq(byte InstNo,
            CyritiaExpanderNoType ExpanderNo
            ,
            ushort Data
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaDbgReadOutputExpanderReq(byte InstNo,
            CyritiaExpanderNoType ExpanderNo
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaDbgReadInputExpanderReq(byte InstNo
            );
        
        /// <summary>
        /// SwAvgCount has no default on the request path; callers pass it explicitly, for example
        /// 1, to match the one-argument blocking wrapper.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetPsuAvgCurrentReq(byte InstNo,
            byte SwAvgCount
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetManufacturerInfoReq(byte InstNo,
            byte Psu
            );
        
        /// <summary>
        /// Increment is a byte passed after the counter selector, as in the blocking form.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetTestCounterReq(byte InstNo,
            CyritiaTestCounterType Counter
            ,
            byte Increment
            );
        
        /// <summary>
        /// Takes one Source, then Mode, then the continuous byte, which differs from the blocking
        /// form's two-input signature and argument order.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetInterruptSenseReq(byte InstNo,
            CyritiaInterruptNoType Source
            ,
            CyritiaInterruptSenseModeType Mode
            ,
            byte Continous
            );
        
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaGetInterruptSenseReq(byte InstNo,
            CyritiaInterruptNoType Source
            );
        
        /// <summary>
        /// CfgPrimitive names the primitive being configured, Mode is a signed 16-bit value and
        /// Data a signed 32-bit value; what they mean is defined by the native library.
        /// </summary>
        [DllImport("CyritiaPcIntf.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SendCyritiaSetSimCfgReq(byte InstNo,
            CyritiaPrimitiveType CfgPrimitive
            ,
            short Mode
            ,
            int Data
            );

    }
}
