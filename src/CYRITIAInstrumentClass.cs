using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;


namespace ALVOVIK.CYRITIAInstrument
{
    /*
     * class-implementation of the CYRITIA instrument driver interface.
     * 
     * implementation strategy:
     * class-implementation is implemented above from data-structures point of view. the rest
     * of the code and functions are just copies (textually replaced with the appropriate class-method declarations)from the C header file.
     * 
     * please note the following remark on asynchronous use of the IntfDll interface.
     * 
     * Note: Reps2300 functions are multi-threaded and asynchronous per default, but can be
     * blocked optionally!
     *
     * - when non-blocking, the calling thread returns control IMMEDIATELY and the CYRITIA instrument code is executed by the interrupt-receive-thread after sending
     *   the requested primitive PR_SEND and the request has been confirmed by the CYRITIA instrument sending a confirm-message back.
     * - when blocking, the same is done as above by the calling thread, but by the interrupt-receive-thread. the calling thread waits
     *   for the request to be finished and returns result & control back afterwards.
     *
     * since an instrument instance may be used by multiple calling threads, requests from 2 or more threads are possible
     * (e.g. a test thread a and a checking unit-thread b both accessing the same instance) at the same moment when non-blocking
     * requests are used. as the CYRITIA instrument can only execute one services at the same time, however the requests are placed into a
     * waiting queue by the the interrupt-receive thread when there is already a service in process. when the service in process is
     * finished, the message is picked up from the queue and the request is confirmed by the CYRITIA instrument before its execution.
     *
     * when two primitives are to be synchronized, the back-call of the interrupt-receive-thread has to be checked which mail-type is of interest.
     *----------------------------------------------------------*/
    public class CYRITIAInstrumentClass
    {
        public const byte REPS_USE_DEFAULT_UART = 0xFF;

        /// <summary>
        /// Handle assigned by the native Init. It stays 0 until CyritiaIntf_Init succeeds, and
        /// every per-instance wrapper forwards it unchanged.
        /// </summary>
        private byte _instNoHandle = 0;
        private string _portServerName = null;
        private uint _uartComPort;
        private string _instanceName;
        
        /// <summary>
        /// Instance handle number
        /// </summary>
        public byte InstanceNumber
        {
            get { return _instNoHandle; }
        }
   

       
        /// <summary>
        /// Instance Name
        /// </summary>
        public string InstanceName
        {
            get { return _instanceName; }
        }
        #region intfDLLWrapper

        /// <summary>
        /// COM port number of the ALVOVIK instance
        /// </summary>
        public uint UartComPort
        {
            get { return _uartComPort; }
        }

        /// <summary>
        /// PortServer name for the ALVOVIK instance
        /// </summary>
        public string PortServerName
        {
            get { return _portServerName; }
        }

        /// <summary>
        /// Set the path of the CyritiaPcIntf.dll used for wrapping
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public int SetCyritiaDllPath(string path)
        {
            // The folder and the file name are joined as a path, so the folder may be given with or
            // without a trailing separator. Windows binds later imports of an already loaded module
            // name to that loaded copy, so this call only has an effect if it runs before the
            // first call into the DLL.
            return Externs.LoadLibrary(System.IO.Path.Combine(path, "CyritiaPcIntf.dll"));
        }

        /// <summary>
        /// Install mail handler 
        /// </summary>
        /// <param name="instance">ALVOVIK instance </param>
        /// <param name="handler">Managed function to trigger on event</param>
        /// <param name="primitive">ALVOVIK primitive to listen on</param>
        /// <returns>Mail event delegate reference. Keep this alive otherwise it will cause a crash in the unmanaged part</returns>
        public MailHandlerDef InstallMailHandler(byte instance, MailEventHandler handler, CyritiaPrimitiveType primitive)
        {
            //Wrap the call to the managed function into the unmanaged type definition
            MailHandlerDef wrapper = (mailInstance, mailPtr, mailLength) =>
            {
                //Marshal main pointer to mailtype
                CyritiaMailType mail = (CyritiaMailType)
                    Marshal.PtrToStructure(mailPtr, typeof(CyritiaMailType));
                
                //Invoke managed handler
                handler(mailInstance, mail, mailLength);
            };

            //Install the wrapped delegate
            Externs.CyritiaIntf_InstallMailHandler(instance, wrapper, primitive);

            //Return reference to delegate
            return wrapper;
        }

        /// <summary>
        /// Prepares the CYRITIA for execution of the REPS primitives. Shall only be called once per instance. 
        /// When successful, RepsCommStart() is executed by the ALVOVIK (started and PR_CONFIRM with error code set).
        /// </summary>
        /// <param name="PortServerName">PortServer name</param>
        /// <param name="UartComPort">Port (COM1...COM8) to which the ALVOVIK is connected</param>
        /// <param name="maxBlockTime">time how long to wait for a primitive to be confirmed. 0 = infinite</param>
        public unsafe byte CyritiaIntf_Init(string PortServerName, uint UartComPort, string instanceName, ushort maxBlockTime)
        {
            //set properties
            _instanceName = instanceName;
            // These fields are assigned before the native call, so UartComPort and PortServerName
            // already hold the new values even when Init throws below.
            _uartComPort = UartComPort;
            _portServerName = PortServerName;

            if (instanceName == null)
            {
                throw new ArgumentNullException("instanceName must be specified");
            }

            // The native side writes the instance handle through this pointer. The pointer refers
            // to a stack local and is valid only for the duration of the call, which is why the
            // method is unsafe.
            byte result = 0;
            CyritiaIntf_ErrorType err = Externs.CyritiaIntf_Init(&result, instanceName, PortServerName, UartComPort, maxBlockTime);

            // Any non-zero error code throws. In that case _instNoHandle keeps its earlier value,
            // 0 if Init never succeeded, and the instance calls below keep passing that value.
            if (err != 0)
            {
                throw new CyritiaInstrumentException(err);
            }
            // From here on every instance-bound call in this class passes this handle. Before a
            // successful Init it is 0.
            _instNoHandle = result;

            return _instNoHandle;
        }

        public ushort GetDllVersion()
        {
            return Externs.CyritiaIntf_GetDllVersion();
        }



        /// <summary>
        /// return instance param (mainly for GUI / RunTimeControl)..
        /// set Init to true to look instance up by name
        /// </summary>
        /// <param name="Init"></param>
        /// <param name="IntfInstNoPtr"></param>
        /// <param name="MailInstNoPtr"></param>
        /// <param name="InstName"></param>
        /// <param name="PortServerNamePtr"></param>
        /// <param name="UartComPort"></param>
        /// <param name="UartBaudRate"></param>
        /// <param name="RepsProgramId"></param>
        /// <returns></returns>
        public bool GetInstanceInfo(bool Init, ref byte IntfInstNoPtr, ref byte MailInstNoPtr, StringBuilder InstName, StringBuilder PortServerName, ref uint UartComPort, ref uint UartBaudRate, ref byte RepsProgramId)
        {
            // The native side takes a byte flag, so true is sent as 1 and false as 0. A non-zero
            // return is reported as true.
            return Externs.CyritiaIntf_GetInstanceInfo((byte)(Init ? 1 : 0), ref IntfInstNoPtr, ref MailInstNoPtr, InstName, PortServerName, ref UartComPort, ref UartBaudRate, ref RepsProgramId) != 0;
        }

        /// <summary>
        /// return instance info for this instance
        /// </summary>
        /// <param name="MailInstNoPtr"></param>
        /// <param name="InstName"></param>
        /// <param name="PortServerNamePtr"></param>
        /// <param name="UartComPortPtr"></param>
        /// <param name="UartBaudRatePtr"></param>
        /// <param name="RepsProgramIdPtr"></param>
        /// <returns></returns>
        public bool GetThisInstanceInfo(ref byte MailInstNoPtr, StringBuilder InstName, StringBuilder PortServerNamePtr, ref uint UartComPortPtr, ref uint UartBaudRatePtr, ref byte RepsProgramIdPtr)
        {
            // Looks up the instance by this object's handle rather than by name, so it only
            // describes the instance created by a successful Init here.
            return Externs.CyritiaIntf_GetThisInstanceInfo(_instNoHandle, ref MailInstNoPtr, InstName, PortServerNamePtr, ref UartComPortPtr, ref UartBaudRatePtr, ref RepsProgramIdPtr);
        }
        /// <summary>
        /// deletes the selected instance (for GUI primarily)
        /// </summary>
        /// <returns>true for success</returns>
        public bool DeleteInstance()
        {
            // The stored handle is not cleared. After this call, the other methods still pass the
            // same handle value to the native side.
            return Externs.CyritiaIntf_DeleteInstance(_instNoHandle);
        }

        /// <summary>
        /// Check whether the device is connected (is responsive) TRUE for yes, false for no
        /// </summary>
        /// <param name="TimeOut">timeout in ms</param>
        /// <returns></returns>
        public bool CheckConnection(ushort TimeOut)
        {
            // TimeOut is in milliseconds, and the method returns false if the device does not
            // answer within it.
            return Externs.CyritiaIntf_CheckConnection(_instNoHandle, TimeOut);
        }


        /// <summary>
        /// Registers (installs) a handler function for a specific BackCall (incoming mail) for use with multi-threaded or version. Not supported async mode.
        /// </summary>
        /// <param name="MailHandler">Addr of a function having ONE parameter of type CyritiaMailType*</param>
        /// <param name="Primitive">primitive for which to install mail handler</param>
        public void InstallMailHandler(MailHandlerDef MailHandler, CyritiaPrimitiveType Primitive)
        {
            // The same lifetime rule applies as for the delegate returned by the overload above.
            // The caller owns MailHandler and must keep it referenced while it is installed.
            Externs.CyritiaIntf_InstallMailHandler(_instNoHandle, MailHandler, Primitive);
        }

        /// <summary>
        /// removes a registered BackCall handler (for a mail type)
        /// </summary>
        /// <param name="Hdl"></param>
        public void UninstallMailHandler(MailHandlerDef Hdl)
        {
            // Pass the same delegate instance that was installed. Only after this returns may the
            // caller drop its reference.
            Externs.CyritiaIntf_UninstallMailHandler(_instNoHandle, Hdl);
        }

        /// <summary>
        /// Set the callback for the current instance
        /// </summary>
        /// <param name="ErrorHandler"></param>
        public void InstallErrorHandler(ErrorHandlerDef ErrorHandler)
        {
            // ErrorHandler is handed to native code as a function pointer, so the caller must keep
            // it referenced while it is installed.
            Externs.CyritiaIntf_InstallErrorHandler(_instNoHandle, ErrorHandler);
        }

        /// <summary>
        /// Read a mail (can only be read once, since upon read it is removed from que)
        /// </summary>
        /// <param name="Index">mail number (0...first)</param>
        /// <returns></returns>
        public IntPtr ReadQueuedMail(ushort Index)
        {
            // Index is zero-based. The returned pointer refers to native memory and can be turned
            // into a CyritiaMailType with Marshal.PtrToStructure, as the mail wrapper above does.
            // Per the summary, reading removes the mail, so indices of later mails can shift.
            return Externs.CyritiaIntf_ReadQueuedMail(_instNoHandle, Index);
        }
        /// <summary>
        /// removes the specified mail from que
        /// </summary>
        /// <param name="Index"></param>
        public void RemoveQueuedMail(ushort Index)
        {
            Externs.CyritiaIntf_RemoveQueuedMail(_instNoHandle, Index);
        }

        /// <summary>
        /// returns nr of mails currently in que
        /// </summary>
        /// <returns></returns>
        public ushort GetQueuedMailCount()
        {
            // The count is a snapshot. The receive thread may add mails right after it is read.
            return Externs.CyritiaIntf_GetQueuedMailCount(_instNoHandle);
        }
        /// <summary>
        /// clears all mails from que
        /// </summary>
        public void ClearMailQueue()
        {
            Externs.CyritiaIntf_ClearMailQueue(_instNoHandle);
        }

        /// <summary>
        /// set interface configuration flags
        /// </summary>
        /// <param name="Cfg"></param>
        public void SetConfiguration(CyritiaIntf_CfgType Cfg)
        {
            Externs.CyritiaIntf_SetConfiguration(_instNoHandle, Cfg);
        }

        /// <summary>
        /// returns current interface configuration flags
        /// </summary>
        /// <returns></returns>
        public CyritiaIntf_CfgType GetConfiguration()
        {
            return Externs.CyritiaIntf_GetConfiguration(_instNoHandle);
        }



        /// <summary>
        /// blocking waittime can be changed in ms, default is 1000ms... returns previous value
        /// </summary>
        /// <param name="NewTime"></param>
        /// <returns></returns>
        public uint SetMaxWaitingTime(uint NewTime)
        {
            // The return value is the previous limit, so a caller can raise the limit for one slow
            // blocking call and then restore it with the returned value.
            return Externs.CyritiaIntf_SetMaxWaitingTime(_instNoHandle, NewTime);
        }

        /// <summary>
        /// Helper/utility function to write a decoded mail into a string buffer (e.g. for displaying)
        /// </summary>
        /// <param name="MailPtr"></param>
        /// <param name="Dest"></param>
        /// <param name="ColorDest"></param>
        public static void DecodeMail(CyritiaMailType MailPtr, StringBuilder DestBuf, ref uint ColorDest)
        {
            // Static: this decodes a mail value without using any instance handle. DestBuf must
            // have enough capacity for the native side to write into.
            Externs.CyritiaIntf_DecodeMail(MailPtr, DestBuf, ref ColorDest);
        }

        /// <summary>
        /// Helper/utility function to write a decoded primitive type into a string buffer (e.g. for displaying)
        /// </summary>
        /// <param name="Primitive"></param>
        /// <param name="DestBuf"></param>
        public static void DecodePrimitive(CyritiaPrimitiveType Primitive, StringBuilder DestBuf)
        {
            Externs.CyritiaIntf_DecodePrimitive(Primitive, DestBuf);
        }

        /// <summary>
        /// Helper/utility function to write a decoded error-code into a string buffer (e.g. for displaying)
        /// </summary>
        /// <param name="Error"></param>
        /// <param name="DestBuf"></param>
        public static void DecodeErrorCode(CyritiaErrorType Error, StringBuilder DestBuf)
        {
            Externs.CyritiaIntf_DecodeErrorCode(Error, DestBuf);
        }

        /// <summary>
        /// Configuration of Debug Settings of Interface DLL (should not be available to testers...because it is not needed...and cannot be installed in the standard TPS...for debugging of the DLL code...)
        /// </summary>
        /// <param name="Cfg"></param>
        public static void SetDbgCfg(CyritiaIntf_DbgCfgType Cfg)
        {
            // Static and process-wide: it is not tied to this instance's handle.
            Externs.CyritiaIntf_SetDbgCfg(Cfg);
        }

        /// <summary>
        /// Check if REPS is 2300 is currently trying to initiate fwu & if a new FWU application is available on disk (works within the 2300 program tree only)
        /// </summary>
        /// <param name="CurVer"></param>
        /// <param name="NewVer"></param>
        /// <returns></returns>
        public bool CheckFwu(ref ushort CurVer, ref ushort NewVer)
        {
            // CurVer and NewVer are written by the native side. Both are passed by ref, so the
            // caller must supply variables to receive them.
            return Externs.CyritiaIntf_CheckFwu(_instNoHandle, ref CurVer, ref NewVer);
        }

        /// <summary>
        /// Start FWU on ALVOVIK 2300 with the provided application
        /// </summary>
        /// <param name="App"></param>
        /// 
        public void StartFwu(string App)
        {
            // App is passed to the native side as given. The only state this wrapper adds is the
            // instance handle.
            Externs.CyritiaIntf_StartFwu(_instNoHandle, App);
        }

        #region DbgTestFunctions

        public void DbgTestFuncCall0()
        {
            Externs.CyritiaIntf_DbgTestFuncCall0();
        }

        public sbyte DbgTestFuncCall8(sbyte rsuint8data)
        {
            return Externs.CyritiaIntf_DbgTestFuncCall8(rsuint8data);
        }
        public ushort DbgTestFuncCall16(ushort rsuint16data)
        {
            return Externs.CyritiaIntf_DbgTestFuncCall16(rsuint16data);
        }
        public uint DbgTestFuncCall32(uint rsuint32data)
        {
            return Externs.CyritiaIntf_DbgTestFuncCall32(rsuint32data);
        }


        public void DbgGetIntfTestData1(ref CyritiaIntf_DbgDataType TestDataPtr)
        {
            Externs.CyritiaIntf_DbgGetIntfTestData1(ref TestDataPtr);
        }

        public void DbgMakeError()
        {
            Externs.CyritiaIntf_DbgMakeError(_instNoHandle);
        }

        public void DbgMakeErrorDefault()
        {
            Externs.CyritiaIntf_DbgMakeErrorDefault();
        }
        #endregion

        #endregion intfDLLWrapper





        #region blockingReturns


        /// <summary>
        /// gets pulse specified by setting on designated output nr.
        /// </summary>
        /// <param name="Output">output nr. to select</param>
        /// <returns></returns>
        public CyritiaGetPulseCfmType GetPulse_Blocking(CyritiaPulseDestinationType Output)
        {
            // All *_Blocking methods hold the calling thread until the instrument's confirm
            // arrives or the maximum waiting time set via SetMaxWaitingTime runs out. The confirm
            // struct is the return value, not a mail.
            return Externs.CyritiaGetPulse_Blocking(_instNoHandle, Output);
        }

        /// <summary>
        /// sets output nr. to a specified pulse mode
        /// </summary>
        /// <param name="Output">output nr. to select</param>
        /// <param name="PulseMode">pulse mode to set</param>
        /// <returns></returns>
        public CyritiaSetPulseCfmType SetPulse_Blocking(CyritiaPulseDestinationType Output, CyritiaPulseModeType PulseMode)
        {
            return Externs.CyritiaSetPulse_Blocking(_instNoHandle, Output, PulseMode);
        }
        /// <summary>
        /// Registers (installs) a handler function for log debugging
        /// </summary>
        /// <param name="LogHandler">Addr of a function having a char * to string and a bool as parameter</param>
        public void InstallLogHandler([MarshalAs(UnmanagedType.FunctionPtr)] LogHandlerDef LogHandler)
        {
            // LogHandler is stored natively for this instance, so the delegate must stay
            // referenced while it is installed.
            Externs.CyritiaIntf_InstallLogHandler(_instNoHandle, LogHandler);
        }
        /// <summary>
        /// Install DefaultErrorHandler
        /// </summary>
        /// <param name="DefaultErrorHandler"></param>
        public void InstallDefaultErrorHandler(DefaultErrorHandlerDef DefaultErrorHandler)
        {
            // Unlike the other installers, this call passes no instance handle. The handler is
            // process-wide, and the delegate must stay referenced for as long as the DLL may call
            // it.
            Externs.CyritiaIntf_InstallDefaultErrorHandler(DefaultErrorHandler);
        }

        /// <summary>
        /// Reads an ADC (Channel, ref value)
        /// </summary>
        /// <param name="Adc">ADC channel to select</param>
        /// <returns></returns>
        public CyritiaGetAdcCfmType GetAdc_Blocking(CyritiaAdcCfgType Cfg)
        {
            return Externs.CyritiaGetAdc_Blocking(_instNoHandle, Cfg);
        }

        /// <summary>
        /// Sets Adc0 measurement route
        /// </summary>
        /// <param name="UseInternal">true... use internal PSU ADC0 (range up to 1A)... false: use external input for ADC0 (range +/-5V)</param>
        /// <returns></returns>
        public CyritiaSetAdc0RouteCfmType SetAdc0Route_Blocking(bool UseInternal)
        {
            return Externs.CyritiaSetAdc0Route_Blocking(_instNoHandle, UseInternal);
        }
        /// <summary>
        /// get audio voltage level for specified audio input
        /// </summary>
        /// <param name="Input">proper audio input</param>
        /// <param name="Attenuation">attenuation value</param>
        /// <param name="Mode">Values in decibel or vt</param>
        /// <returns></returns>
        public CyritiaGetAudiolvlCfmType GetAudiolvl_Blocking(CyritiaAudioInputType Input, byte Attenuation, CyritiaAudioLvlMeasureModeType Mode)
        {
            return Externs.CyritiaGetAudiolvl_Blocking(_instNoHandle, Input, Attenuation, Mode);
        }
        /// <summary>
        /// get distortion for specified audio input
        /// </summary>
        /// <param name="Input"></param>
        /// <param name="Attenuation"></param>
        /// <param name="Mode">Represents a mode to measure the audio distortion with two options. The input signal should be 150mVrms</param>
        /// <returns></returns>
        public CyritiaGetDistortionCfmType GetDistortion_Blocking(CyritiaAudioInputType Input, byte Attenuation, CyritiaDistortionMeasureModeType Mode)
        {
            return Externs.CyritiaGetDistortion_Blocking(_instNoHandle, Input, Attenuation, Mode);
        }

        /// <summary>
        /// set value of the specified dac channel
        /// </summary>
        /// <param name="Channel">channel to set</param>
        /// <param name="Value">absolute value (volts)</param>
        /// <returns></returns>
        public CyritiaSetDacCfmType SetDac_Blocking(CyritiaDacChannelType Channel, int Value)
        {
            return Externs.CyritiaSetDac_Blocking(_instNoHandle, Channel, Value);
        }

        /// <summary>
        /// get value of the specified dac channel
        /// </summary>
        /// <param name="Channel">channel to select</param>
        /// <returns></returns>
        public CyritiaGetDacCfmType GetDac_Blocking(CyritiaDacChannelType Channel)
        {
            return Externs.CyritiaGetDac_Blocking(_instNoHandle, Channel);
        }

        /// <summary>
        /// set audio generator output
        /// </summary>
        /// <param name="Channel">channel to select</param>
        /// <param name="Frequency">frequency in Hz</param>
        /// <param name="Level">level in mV</param>
        /// <returns></returns>
        public CyritiaSetAudioGeneratorCfmType SetAudioGenerator_Blocking(CyritiaAudioGenChannelType Channel, int Frequency, int Level)
        {
            return Externs.CyritiaSetAudioGenerator_Blocking(_instNoHandle, Channel, Frequency, Level);
        }

        /// <summary>
        /// set PWM generator output
        /// </summary>
        /// <param name="Ratio">percent</param>
        /// <param name="Frequency">frequency in Hz</param>
        /// <returns></returns>
        public CyritiaSetPwmGeneratorCfmType SetPwmGenerator_Blocking(byte Ratio, int Frequency)
        {
            return Externs.CyritiaSetPwmGenerator_Blocking(_instNoHandle, Ratio, Frequency);
        }

        /// <summary>
        /// get currently set PWM values
        /// </summary>
        /// <returns></returns>

        public CyritiaGetPwmGeneratorCfmType GetPwmGenerator_Blocking()
        {
            return Externs.CyritiaGetPwmGenerator_Blocking(_instNoHandle);
        }


        /// <summary>
        /// get state of interrupt input
        /// </summary>
        /// <param name="InterruptNo">interrupt input to get</param>
        /// <returns></returns>
        public CyritiaGetInterruptInputCfmType GetInterruptInput_Blocking(CyritiaInterruptNoType InterruptNo)
        {
            return Externs.CyritiaGetInterruptInput_Blocking(_instNoHandle, InterruptNo);
        }
        /// <summary>
        /// get state of multiple / all interrupt inputs
        /// </summary>
        /// <param name="Mask">designator for multiple input selection</param>
        /// <returns></returns>
        public CyritiaGetInterruptInputsCfmType GetInterruptInputs_Blocking(CyritiaInterruptMaskType Mask)
        {
            return Externs.CyritiaGetInterruptInputs_Blocking(_instNoHandle, Mask);
        }

        /// <summary>
        /// set rf switch with value or rf description
        /// </summary>
        /// <param name="setting">can be used directly or over proper rf switch list</param>
        /// <param name="directMode">false -> setting is a binary or RF description</param>
        /// <returns></returns>
        public CyritiaSetRfSwitchCfmType SetRfSwitch_Blocking(ushort setting, byte directMode)
        {
            // Here directMode is a byte, whereas the async variant takes a bool.
            return Externs.CyritiaSetRfSwitch_Blocking(_instNoHandle, setting, directMode);
        }

        /// <summary>
        ///  get current rf switch setting
        /// </summary>
        /// <returns></returns>
        public CyritiaGetRfSwitchCfmType GetRfSwitch_Blocking()
        {
            return Externs.CyritiaGetRfSwitch_Blocking(_instNoHandle);
        }

        /// <summary>
        /// set relay state (1 relay)
        /// </summary>
        /// <param name="No">relay nr to access</param>
        /// <param name="Active">contact state</param>
        /// <returns></returns>
        public CyritiaSetRelayCfmType SetRelay_Blocking(CyritiaRelayNoType No, bool Active)
        {
            return Externs.CyritiaSetRelay_Blocking(_instNoHandle, No, Active);
        }
        /// <summary>
        /// get relay state (1 relay)
        /// </summary>
        /// <param name="No">relay nr to access</param>
        /// <returns></returns>
        public CyritiaGetRelayCfmType GetRelay_Blocking(byte No)
        {
            return Externs.CyritiaGetRelay_Blocking(_instNoHandle, No);
        }

        public CyritiaSetRelaysCfmType SetRelays_Blocking(CyritiaRelayNoType Mask, CyritiaRelayNoType State)
        {
            return Externs.CyritiaSetRelays_Blocking(_instNoHandle, Mask, State);
        }
        public CyritiaGetRelaysCfmType GetRelays_Blocking(CyritiaRelayNoType Mask)
        {
            return Externs.CyritiaGetRelays_Blocking(_instNoHandle, Mask);
        }
        /// <summary>
        /// Outputs Control
        /// </summary>
        /// <param name="?">OutputMask specifies the mask for outputs to be set to state Output. More than one output might be selected.</param>
        /// <param name="?">Output specifies the state of the selected outputs. This is only valid, when the corresponding bit is set in OutputMask.</param>
        /// <param name="Confirm">PrimInfo NOERR   Confirm nothing</param>
        /// <param name="Description">Setting O1 (bit0) specifies the state of output O1. Setting O2 (bit1) specifies the state of output O2. NOTE: In PRS mode output is active as long as output command is sent. When mode is deactivated, output will change to the new state immediately. NOTE: NOTE SetRelays (Command 0x30) and SetOutputs (Command 0x50) shall not be used in parallel NOTE: In HS mode the maximum load per output is 0.5 A (in total 1 A). Using loads of more than 0.5 A leads to device destruction. NOTE PRS switch can switch maximum 3A, hence PRS is switched on after the program was started...(Blue LED PRS on). Manual switching is possible with the ALVOVIK 2300</param>
        public CyritiaSetOutputsCfmType SetOutputs_Blocking(CyritiaOutputMaskType Mask, CyritiaOutputNoType Outputs)
        {
            return Externs.CyritiaSetOutputs_Blocking(_instNoHandle, Mask, Outputs);
        }
        /// <summary>
        /// Outputs Control
        /// </summary>
        /// <param name="?">OutputMask specifies the mask for outputs to be set to state Output. More than one output might be selected.</param>
        /// <param name="?">Output specifies the state of the selected outputs. This is only valid, when the corresponding bit is set in OutputMask.</param>
        /// <param name="Confirm">PrimInfo NOERR   Confirm nothing</param>
        /// <param name="Description">Setting O1 (bit0) specifies the state of output O1. Setting O2 (bit1) specifies the state of output O2. NOTE: In PRS mode output is active as long as output command is sent. When mode is deactivated, output will change to the new state immediately. NOTE: NOTE SetRelays (Command 0x30) and SetOutputs (Command 0x50) shall not be used in parallel NOTE: In HS mode the maximum load per output is 0.5 A (in total 1 A). Using loads of more than 0.5 A leads to device destruction. NOTE PRS switch can switch maximum 3A, hence PRS is switched on after the program was started...(Blue LED PRS on). Manual switching is possible with the ALVOVIK 2300</param>
        public CyritiaGetOutputsCfmType GetOutputs_Blocking(CyritiaOutputMaskType Mask)
        {
            return Externs.CyritiaGetOutputs_Blocking(_instNoHandle, Mask);
        }
        /// <summary>
        /// The blocking single-output setter takes a pulse mode, while SendSetOutputReq takes a
        /// bool.
        /// </summary>
        public CyritiaSetOutputCfmType SetOutput_Blocking(CyritiaOutputNoType OutputNo, CyritiaPulseModeType State)
        {
            return Externs.CyritiaSetOutput_Blocking(_instNoHandle, OutputNo, State);
        }
        public CyritiaGetOutputCfmType GetOutput_Blocking(CyritiaOutputNoType OutputNo)
        {
            return Externs.CyritiaGetOutput_Blocking(_instNoHandle, OutputNo);
        }
        public CyritiaGetInputCfmType GetInput_Blocking(CyritiaInputNoType No)
        {
            return Externs.CyritiaGetInput_Blocking(_instNoHandle, No);
        }
        public CyritiaGetInputsCfmType GetInputs_Blocking(CyritiaInputMaskType Mask)
        {
            return Externs.CyritiaGetInputs_Blocking(_instNoHandle, Mask);
        }
        /// <summary>
        /// Sets the magnetic clamp to its defined state (ON, OFF)
        /// </summary>
        /// <param name="?">Active True=on, False = off</param>
        /// <param name="?">AutoDeactivate If set to TRUE, PRS or fixture switch times out automatically</param>
        /// <param name="Confirm">NOERR    Confirm nothing AUTODEACTIVATE Confirm nothing. Eventually an error occurs.</param>
        /// <param name="Description">(AutoDeactivate=0 means HOLD). Magnet clamp is always active for approximately 2 seconds, when on.</param>
        public CyritiaSetMagnetCfmType SetMagnet_Blocking(bool Active, bool AutoDeactivate)
        {
            return Externs.CyritiaSetMagnet_Blocking(_instNoHandle, Active, AutoDeactivate);
        }
        /// <summary>
        /// Sets air valve to ON or OFF
        /// </summary>
        /// <param name="Response">Bit3 Air valve state. 1 = ON; 0 = OFF</param>
        public CyritiaSetAirvalveCfmType SetAirvalve_Blocking(bool Active)
        {
            return Externs.CyritiaSetAirvalve_Blocking(_instNoHandle, Active);
        }
        public CyritiaGetAirvalveCfmType GetAirvalve_Blocking()
        {
            return Externs.CyritiaGetAirvalve_Blocking(_instNoHandle);
        }
        public CyritiaGetMagnetCfmType GetMagnet_Blocking()
        {
            return Externs.CyritiaGetMagnet_Blocking(_instNoHandle);
        }
        public CyritiaSetFrontLedCfmType SetFrontLed_Blocking(CyritiaFrontLedNoType No, bool Active)
        {
            return Externs.CyritiaSetFrontLed_Blocking(_instNoHandle, No, Active);
        }
        public CyritiaGetFrontLedCfmType GetFrontLed_Blocking(CyritiaFrontLedNoType No)
        {
            return Externs.CyritiaGetFrontLed_Blocking(_instNoHandle, No);
        }

        public CyritiaSetFrontLedsCfmType SetFrontLeds_Blocking(CyritiaFrontLedMaskType Mask, CyritiaFrontLedMaskType State)
        {
            return Externs.CyritiaSetFrontLeds_Blocking(_instNoHandle, Mask, State);
        }
        public CyritiaGetFrontLedsCfmType GetFrontLeds_Blocking(CyritiaFrontLedMaskType Mask)
        {
            return Externs.CyritiaGetFrontLeds_Blocking(_instNoHandle, Mask);
        }

        public CyritiaSetFixtureControlCfmType SetFixtureControl_Blocking(CyritiaFixtureControlNoType No, bool Active)
        {
            return Externs.CyritiaSetFixtureControl_Blocking(_instNoHandle, No, Active);
        }
        public CyritiaGetFixtureControlCfmType GetFixtureControl_Blocking(CyritiaFixtureControlNoType No)
        {
            return Externs.CyritiaGetFixtureControl_Blocking(_instNoHandle, No);
        }
        public CyritiaSetFixtureControlsCfmType SetFixtureControls_Blocking(CyritiaFixtureControlMaskType Mask, CyritiaFixtureControlMaskType State)
        {
            return Externs.CyritiaSetFixtureControls_Blocking(_instNoHandle, Mask, State);
        }
        public CyritiaGetFixtureControlsCfmType GetFixtureControls_Blocking(CyritiaFixtureControlMaskType Mask)
        {
            return Externs.CyritiaGetFixtureControls_Blocking(_instNoHandle, Mask);
        }
        /// <summary>
        /// Open or close any of the USB relays
        /// </summary>
        public CyritiaSetUsbControlCfmType SetUsbControl_Blocking(CyritiaUsbControlNoType UsbNo, CyritiaPulseModeType State)
        {
            return Externs.CyritiaSetUsbControl_Blocking(_instNoHandle, UsbNo, State);
        }
        public CyritiaGetUsbControlCfmType GetUsbControl_Blocking(CyritiaUsbControlNoType UsbNo)
        {
            return Externs.CyritiaGetUsbControl_Blocking(_instNoHandle, UsbNo);
        }
        public CyritiaSetUutSercomCfmType SetUutSercom_Blocking(CyritiaUutSercomControlType Mode)
        {
            return Externs.CyritiaSetUutSercom_Blocking(_instNoHandle, Mode);
        }
        public CyritiaGetUutSercomCfmType GetUutSercom_Blocking()
        {
            return Externs.CyritiaGetUutSercom_Blocking(_instNoHandle);
        }
        public CyritiaSetPsuSwitchCfmType SetPsuSwitch_Blocking(bool State)
        {
            return Externs.CyritiaSetPsuSwitch_Blocking(_instNoHandle, State);
        }
        public CyritiaGetPsuSwitchCfmType GetPsuSwitch_Blocking()
        {
            return Externs.CyritiaGetPsuSwitch_Blocking(_instNoHandle);
        }
        public CyritiaSetPsuSelectionCfmType SetPsuSelection_Blocking(bool Internal)
        {
            return Externs.CyritiaSetPsuSelection_Blocking(_instNoHandle, Internal);
        }
        public CyritiaGetPsuSelectionCfmType GetPsuSelection_Blocking()
        {
            return Externs.CyritiaGetPsuSelection_Blocking(_instNoHandle);
        }
        public CyritiaSetPsuVoltageCfmType SetPsuVoltage_Blocking(short Voltage)
        {
            return Externs.CyritiaSetPsuVoltage_Blocking(_instNoHandle, Voltage);
        }
        public CyritiaGetPsuVoltageCfmType GetPsuVoltage_Blocking()
        {
            return Externs.CyritiaGetPsuVoltage_Blocking(_instNoHandle);
        }
        public CyritiaSetPsuCurrentCfmType SetPsuCurrent_Blocking(short Current, CyritiaCurrentRangeType Range)
        {
            return Externs.CyritiaSetPsuCurrent_Blocking(_instNoHandle, Current, Range);
        }
        public CyritiaGetPsuCurrentCfmType GetPsuCurrent_Blocking()
        {
            return Externs.CyritiaGetPsuCurrent_Blocking(_instNoHandle);
        }
        public CyritiaGetPsuAvgCurrentCfmType GetPsuAvgCurrent_Blocking(byte SwAvgCount)
        {
            return Externs.CyritiaGetPsuAvgCurrent_Blocking(_instNoHandle, SwAvgCount);
        }
        public CyritiaGetPsuPeakCurrentCfmType GetPsuPeakCurrent_Blocking(CyritiaPeakCurrentMeasureTimeType Time)
        {
            return Externs.CyritiaGetPsuPeakCurrent_Blocking(_instNoHandle, Time);
        }
        public CyritiaGetPulsePatternCfmType GetPulsePattern_Blocking(CyritiaPulseModeType State)
        {
            return Externs.CyritiaGetPulsePattern_Blocking(_instNoHandle, State);
        }
        public CyritiaSetPulsePatternCfmType SetPulsePattern_Blocking(CyritiaPulseModeType State, CyritiaPulsePatternDefinitionType Pattern)
        {
            return Externs.CyritiaSetPulsePattern_Blocking(_instNoHandle, State, Pattern);
        }
        public CyritiaInitCfmType Init_Blocking(ushort Version)
        {
            return Externs.CyritiaInit_Blocking(_instNoHandle, Version);
        }
        public CyritiaGetStatusCfmType GetStatus_Blocking()
        {
            return Externs.CyritiaGetStatus_Blocking(_instNoHandle);
        }
        public CyritiaGetVersionCfmType GetVersion_Blocking(CyritiaFirmwareType Firmware)
        {
            return Externs.CyritiaGetVersion_Blocking(_instNoHandle, Firmware);
        }
        public CyritiaGetFirmwareInfoCfmType GetFirmwareInfo_Blocking()
        {
            return Externs.CyritiaGetFirmwareInfo_Blocking(_instNoHandle);
        }

        public CyritiaWriteUserdataCfmType WriteUserdata_Blocking(bool Fixture, ushort Addr, byte ByteCount, CyritiaUserDataType Data)
        {
            return Externs.CyritiaWriteUserdata_Blocking(_instNoHandle, Fixture, Addr, ByteCount, Data);
        }
        public CyritiaReadUserdataCfmType ReadUserdata_Blocking(bool Fixture, ushort Addr, byte ByteCount)
        {
            return Externs.CyritiaReadUserdata_Blocking(_instNoHandle, Fixture, Addr, ByteCount);
        }
        public CyritiaSetFeatureAccessCfmType SetFeatureAccess_Blocking(CyritiaFeatureType Feature, byte Enable, CyritiaPasswordType Password)
        {
            return Externs.CyritiaSetFeatureAccess_Blocking(_instNoHandle, Feature, Enable, Password);
        }
        public CyritiaGetFeatureAccessCfmType GetFeatureAccess_Blocking(CyritiaFeatureType Feature)
        {
            return Externs.CyritiaGetFeatureAccess_Blocking(_instNoHandle, Feature);
        }
        public CyritiaSetAccessModeCfmType SetAccessMode_Blocking(CyritiaAccessModeType AccessMode, CyritiaPasswordType Password)
        {
            return Externs.CyritiaSetAccessMode_Blocking(_instNoHandle, AccessMode, Password);
        }
        public CyritiaGetAccessModeCfmType GetAccessMode_Blocking()
        {
            return Externs.CyritiaGetAccessMode_Blocking(_instNoHandle);
        }
        public CyritiaDbgSetAttenuatorCfmType DbgSetAttenuator_Blocking(CyritiaAudioInputType Ch, byte Attenuation)
        {
            return Externs.CyritiaDbgSetAttenuator_Blocking(_instNoHandle, Ch, Attenuation);
        }
        public CyritiaDbgReadAdcCfmType DbgReadAdc_Blocking(byte Cfg)
        {
            return Externs.CyritiaDbgReadAdc_Blocking(_instNoHandle, Cfg);
        }
        public CyritiaDbgSetDacCfmType DbgSetDac_Blocking(bool DacCh, ushort Data)
        {
            return Externs.CyritiaDbgSetDac_Blocking(_instNoHandle, DacCh, Data);
        }
        public CyritiaDbgWriteOutputExpanderCfmType DbgWriteOutputExpander_Blocking(CyritiaExpanderNoType ExpanderNo, ushort Data)
        {
            return Externs.CyritiaDbgWriteOutputExpander_Blocking(_instNoHandle, ExpanderNo, Data);
        }
        public CyritiaDbgReadOutputExpanderCfmType DbgReadOutputExpander_Blocking(CyritiaExpanderNoType ExpanderNo)
        {
            return Externs.CyritiaDbgReadOutputExpander_Blocking(_instNoHandle, ExpanderNo);
        }
        public CyritiaDbgReadInputExpanderCfmType DbgReadInputExpander_Blocking()
        {
            return Externs.CyritiaDbgReadInputExpander_Blocking(_instNoHandle);
        }
        public CyritiaSetInputMonitorCfmType SetInputMonitor_Blocking(CyritiaInputMonitorSourceType Source, CyritiaStateChangeType StateMode, bool ActiveLow, byte DebounceTime)
        {
            return Externs.CyritiaSetInputMonitor_Blocking(_instNoHandle, Source, StateMode, ActiveLow, DebounceTime);
        }
        public CyritiaGetInputMonitorCfmType GetInputMonitor_Blocking(CyritiaInputMonitorSourceType Source)
        {
            return Externs.CyritiaGetInputMonitor_Blocking(_instNoHandle, Source);
        }
        public CyritiaSetSerialnoCfmType SetSerialno_Blocking(bool PsuSerial, uint PrimSerialNo, uint SecSerialNo)
        {
            return Externs.CyritiaSetSerialno_Blocking(_instNoHandle, PsuSerial, PrimSerialNo, SecSerialNo);
        }
        public CyritiaGetSerialnoCfmType GetSerialno_Blocking(bool PsuSerial)
        {
            return Externs.CyritiaGetSerialno_Blocking(_instNoHandle, PsuSerial);
        }
        public CyritiaResetPsuCurrentlimCfmType ResetPsuCurrentlim_Blocking(bool SwitchVoltageOn)
        {
            return Externs.CyritiaResetPsuCurrentlim_Blocking(_instNoHandle, SwitchVoltageOn);
        }
        public CyritiaSetScbBusCfgCfmType SetScbBusCfg_Blocking(CyritiaScbBusCfgType Cfg)
        {
            return Externs.CyritiaSetScbBusCfg_Blocking(_instNoHandle, Cfg);
        }
        public CyritiaGetScbBusCfgCfmType GetScbBusCfg_Blocking()
        {
            return Externs.CyritiaGetScbBusCfg_Blocking(_instNoHandle);
        }
        public CyritiaWriteScbBusCfmType WriteScbBus_Blocking(uint Data, byte BitCount)
        {
            return Externs.CyritiaWriteScbBus_Blocking(_instNoHandle, Data, BitCount);
        }
        public CyritiaGetTemperatureCfmType GetTemperature_Blocking(byte PsuTemp)
        {
            return Externs.CyritiaGetTemperature_Blocking(_instNoHandle, PsuTemp);
        }

        public CyritiaGetManufacturerInfoCfmType CyritiaGetManufacturerInfo_Blocking(byte Psu)
        {
            return Externs.CyritiaGetManufacturerInfo_Blocking(_instNoHandle, Psu);
        }
        public CyritiaGetInsertInfoCfmType CyritiaGetInsertInfo_Blocking(byte Insert)
        {
            return Externs.CyritiaGetInsertInfo_Blocking(_instNoHandle, Insert);
        }
        public CyritiaSetInsertInfoCfmType CyritiaSetInsertInfo_Blocking(byte Insert, uint TypeInfo, ushort Id, CyritiaVersionInfoType VersionInfo)
        {
            return Externs.CyritiaSetInsertInfo_Blocking(_instNoHandle, Insert, TypeInfo, Id, VersionInfo);
        }
        public CyritiaGetTestCounterCfmType CyritiaGetTestCounter_Blocking(CyritiaTestCounterType Counter, byte Increment)
        {
            return Externs.CyritiaGetTestCounter_Blocking(_instNoHandle, Counter, Increment);
        }
        public CyritiaSetInterruptSenseCfmType CyritiaSetInterruptSense_Blocking(CyritiaInterruptSenseModeType Mode, CyritiaInterruptNoType SenseInput1, CyritiaInterruptNoType SenseInput2, byte ContinousMode)
        {
            return Externs.CyritiaSetInterruptSense_Blocking(_instNoHandle, Mode, SenseInput1, SenseInput2, ContinousMode);
        }
        #endregion blockingReturns

        #region asyncSends





        /// <summary>
        /// Empty signal to be used for simulation config / communication purposes
        /// </summary>
        /// <param name="Primitive"></param>
        /// <param name="ErrorCode"></param>
        /// <returns></returns>
        public void SendEmptySignal(CyritiaPrimitiveType Primitive, CyritiaErrorType ErrorCode)
        {
            // Argument order differs from every other call here: the primitive comes first and the
            // instance handle second.
            Externs.SendCyritiaEmptySignal(Primitive, _instNoHandle, ErrorCode);
        }

        /// <summary>
        /// Reads an ADC (Channel, ref value)
        /// </summary>
        /// <param name="Adc">ADC channel to select</param>
        /// <returns></returns>
        public void SendGetAdcReq(CyritiaAdcCfgType Cfg)
        {
            // All Send*Req methods return as soon as the request is handed to the native side. The
            // result arrives later as a mail to an installed mail handler, or via the mail queue,
            // never as a return value.
            Externs.SendCyritiaGetAdcReq(_instNoHandle, Cfg);
        }

        /// <summary>
        /// Sets Adc0 measurement route
        /// </summary>
        /// <param name="UseInternal">true, to use Cyritia's internal current limitin circuit...so to use it as a speed gauge (default), false ...use ADC0 External(this baypass the circuit)</param>
        /// <returns></returns>
        public void SendSetAdc0RouteReq(bool UseAdc)
        {
            Externs.SendCyritiaSetAdc0RouteReq(_instNoHandle, UseAdc);
        }
        /// <summary>
        /// get audio voltage level for specified audio input
        /// </summary>
        /// <param name="Input">proper audio input</param>
        /// <param name="Attenuation">attenuation value</param>
        /// <param name="Mode">Values in decibel or vt</param>
        /// <returns></returns>
        public void SendGetAudiolvlReq(CyritiaAudioInputType Input, byte Attenuation, CyritiaAudioLvlMeasureModeType Mode)
        {
            Externs.SendCyritiaGetAudiolvlReq(_instNoHandle, Input, Attenuation, Mode);
        }
        /// <summary>
        /// get distortion for specified audio input
        /// </summary>
        /// <param name="Input"></param>
        /// <param name="Attenuation"></param>
        /// <param name="Mode">Represents a mode to measure the audio distortion with two options. The input signal should be 150mVrms</param>
        /// <returns></returns>
        public void SendGetDistortionReq(CyritiaAudioInputType Input, byte Attenuation, CyritiaDistortionMeasureModeType Mode)
        {
            Externs.SendCyritiaGetDistortionReq(_instNoHandle, Input, Attenuation, Mode);
        }
        /// <summary>
        /// set value of the specified dac channel
        /// </summary>
        /// <param name="Channel">channel to set</param>
        /// <param name="Value">absolute value (volts)</param>
        /// <returns></returns>
        public void SendSetDacReq(CyritiaDacChannelType Channel, int Value)
        {
            Externs.SendCyritiaSetDacReq(_instNoHandle, Channel, Value);
        }

        /// <summary>
        /// get value of the specified dac channel
        /// </summary>
        /// <param name="Channel">channel to select</param>
        /// <returns></returns>
        public void SendGetDacReq(CyritiaDacChannelType Channel)
        {
            Externs.SendCyritiaGetDacReq(_instNoHandle, Channel);
        }

        /// <summary>
        /// set audio generator output
        /// </summary>
        /// <param name="Channel">channel to select</param>
        /// <param name="Frequency">frequency in Hz</param>
        /// <param name="Level">level in mV</param>
        /// <returns></returns>
        public void SendSetAudioGeneratorReq(CyritiaAudioGenChannelType Channel, int Frequency, int Level)
        {
            Externs.SendCyritiaSetAudioGeneratorReq(_instNoHandle, Channel, Frequency, Level);
        }

        /// <summary>
        /// set PWM generator output
        /// </summary>
        /// <param name="Ratio">percent</param>
        /// <param name="Frequency">frequency in Hz</param>
        /// <returns></returns>
        public void SendSetPwmGeneratorReq(byte Ratio, int Frequency)
        {
            Externs.SendCyritiaSetPwmGeneratorReq(_instNoHandle, Ratio, Frequency);
        }

        /// <summary>
        /// get currently set PWM values
        /// </summary>
        /// <returns></returns>

        public void SendGetPwmGeneratorReq()
        {
            Externs.SendCyritiaGetPwmGeneratorReq(_instNoHandle);
        }


        /// <summary>
        /// get state of interrupt input
        /// </summary>
        /// <param name="InterruptNo">interrupt input to get</param>
        /// <returns></returns>
        public void SendGetInterruptInputReq(CyritiaInterruptNoType InterruptNo)
        {
            Externs.SendCyritiaGetInterruptInputReq(_instNoHandle, InterruptNo);
        }
        /// <summary>
        /// get state of multiple / all interrupt inputs
        /// </summary>
        /// <param name="Mask">designator for multiple input selection</param>
        /// <returns></returns>
        public void SendGetInterruptInputsReq(CyritiaInterruptMaskType Mask)
        {
            Externs.SendCyritiaGetInterruptInputsReq(_instNoHandle, Mask);
        }

        /// <summary>
        /// set rf switch with value or rf description
        /// </summary>
        /// <param name="Setting">can be used directly or over proper rf switch list</param>
        /// <param name="DirectMode">false -> setting is a binary or RF description</param>
        /// <returns></returns>
        public void SendSetRfSwitchReq(ushort Setting, bool DirectMode)
        {
            // Here DirectMode is a bool, whereas SetRfSwitch_Blocking passes a byte.
            Externs.SendCyritiaSetRfSwitchReq(_instNoHandle, Setting, DirectMode);
        }

        /// <summary>
        ///  get current rf switch setting
        /// </summary>
        /// <returns></returns>
        public void SendGetRfSwitchReq()
        {
            Externs.SendCyritiaGetRfSwitchReq(_instNoHandle);
        }

        /// <summary>
        /// set relay state (1 relay)
        /// </summary>
        /// <param name="No">relay nr to access</param>
        /// <param name="Active">contact state</param>
        /// <returns></returns>
        public void SendSetRelayReq(CyritiaRelayNoType No, bool Active)
        {
            Externs.SendCyritiaSetRelayReq(_instNoHandle, No, Active);
        }
        /// <summary>
        /// get relay state (1 relay)
        /// </summary>
        /// <param name="No">relay nr to access</param>
        /// <returns></returns>
        public void SendGetRelayReq(CyritiaRelayNoType No)
        {
            Externs.SendCyritiaGetRelayReq(_instNoHandle, No);
        }

        public void SendSetRelaysReq(CyritiaRelayMaskType Mask, CyritiaRelayMaskType State)
        {
            Externs.SendCyritiaSetRelaysReq(_instNoHandle, Mask, State);
        }
        public void SendGetRelaysReq(CyritiaRelayMaskType Mask)
        {
            Externs.SendCyritiaGetRelaysReq(_instNoHandle, Mask);
        }
        public void SendSetOutputReq(CyritiaOutputNoType No, bool Active)
        {
            Externs.SendCyritiaSetOutputReq(_instNoHandle, No, Active);
        }
        public void SendGetOutputReq(CyritiaOutputNoType No)
        {
            Externs.SendCyritiaGetOutputReq(_instNoHandle, No);
        }
        public void SendSetOutputsReq(CyritiaOutputMaskType Mask, CyritiaOutputMaskType State)
        {
            Externs.SendCyritiaSetOutputsReq(_instNoHandle, Mask, State);
        }

        public void SendGetOutputsReq(CyritiaOutputMaskType Mask)
        {
            Externs.SendCyritiaGetOutputsReq(_instNoHandle, Mask);
        }
        public void SendGetInputReq(CyritiaInputNoType No)
        {
            Externs.SendCyritiaGetInputReq(_instNoHandle, No);
        }
        public void SendGetInputsReq(CyritiaInputMaskType Mask)
        {
            Externs.SendCyritiaGetInputsReq(_instNoHandle, Mask);
        }
        /// <summary>
        /// Sets air valve to ON or OFF
        /// </summary>
        /// <param name="Active">True=on, False = off</param>
        public void SendSetAirvalveReq(bool Active)
        {
            Externs.SendCyritiaSetAirvalveReq(_instNoHandle, Active);
        }

        /// <summary>
        /// Get Air valve state
        /// </summary>
        public void SendGetAirvalveReq()
        {
            Externs.SendCyritiaGetAirvalveReq(_instNoHandle);
        }
        /// <summary>
        /// Sets the magnetic clamp to its defined state (ON, OFF)
        /// </summary>
        /// <param name="?">Active True=on, False = off</param>
        /// <param name="?">AutoDeactivate If set to TRUE, PRS or fixture switch times out automatically</param>
        /// <param name="Confirm">NOERR    Confirm nothing AUTODEACTIVATE Confirm nothing. Eventually an error occurs.</param>
        /// <param name="Description">(AutoDeactivate=0 means HOLD). Magnet clamp is always active for approximately 2 seconds, when on.</param>
        public void SendSetMagnetReq(bool Active, bool AutoDeactivate)
        {
            Externs.SendCyritiaSetMagnetReq(_instNoHandle, Active, AutoDeactivate);
        }

        /// <summary>
        /// Get magnet state
        /// </summary>
        public void SendGetMagnetReq()
        {
            Externs.SendCyritiaGetMagnetReq(_instNoHandle);
        }

        public void SendSetFrontLedReq(CyritiaFrontLedNoType No, bool Active)
        {
            Externs.SendCyritiaSetFrontLedReq(_instNoHandle, No, Active);
        }
        public void SendGetFrontLedReq(CyritiaFrontLedNoType No)
        {
            Externs.SendCyritiaGetFrontLedReq(_instNoHandle, No);
        }

        public void SendSetFrontLedsReq(CyritiaFrontLedMaskType Mask, CyritiaFrontLedMaskType State)
        {
            Externs.SendCyritiaSetFrontLedsReq(_instNoHandle, Mask, State);
        }
        public void SendGetFrontLedsReq(CyritiaFrontLedMaskType Mask)
        {
            Externs.SendCyritiaGetFrontLedsReq(_instNoHandle, Mask);
        }

        public void SendSetFixtureControlReq(CyritiaFixtureControlNoType No, bool Active)
        {
            Externs.SendCyritiaSetFixtureControlReq(_instNoHandle, No, Active);
        }
        public void SendGetFixtureControlReq(CyritiaFixtureControlNoType No)
        {
            Externs.SendCyritiaGetFixtureControlReq(_instNoHandle, No);
        }
        public void SendSetFixtureControlsReq(CyritiaFixtureControlMaskType Mask, CyritiaFixtureControlMaskType State)
        {
            Externs.SendCyritiaSetFixtureControlsReq(_instNoHandle, Mask, State);
        }
        public void SendGetFixtureControlsReq(CyritiaFixtureControlMaskType Mask)
        {
            Externs.SendCyritiaGetFixtureControlsReq(_instNoHandle, Mask);
        }

        public void SendSetUsbControlReq(CyritiaUsbControlNoType UsbNo, bool Active)
        {
            Externs.SendCyritiaSetUsbControlReq(_instNoHandle, UsbNo, Active);
        }
        public void SendGetUsbControlReq(CyritiaUsbControlNoType UsbNo)
        {
            Externs.SendCyritiaGetUsbControlReq(_instNoHandle, UsbNo);
        }

        public void SendSetUutSercomReq(CyritiaUutSercomControlType Mode)
        {
            Externs.SendCyritiaSetUutSercomReq(_instNoHandle, Mode);
        }
        public void SendGetUutSercomReq()
        {
            Externs.SendCyritiaGetUutSercomReq(_instNoHandle);
        }

        public void SendSetScbBusCfgReq(CyritiaScbBusCfgType Cfg)
        {
            Externs.SendCyritiaSetScbBusCfgReq(_instNoHandle, Cfg);
        }
        public void SendGetScbBusCfgReq()
        {
            Externs.SendCyritiaGetScbBusCfgReq(_instNoHandle);
        }
        public void SendWriteScbBusReq(uint Data, byte BitCount)
        {
            Externs.SendCyritiaWriteScbBusReq(_instNoHandle, Data, BitCount);
        }

        public void SendSetPsuSwitchReq(bool State)
        {
            Externs.SendCyritiaSetPsuSwitchReq(_instNoHandle, State);
        }
        public void SendGetPsuSwitchReq()
        {
            Externs.SendCyritiaGetPsuSwitchReq(_instNoHandle);
        }
        public void SendSetPsuSelectionReq(bool Internal)
        {
            Externs.SendCyritiaSetPsuSelectionReq(_instNoHandle, Internal);
        }
        public void SendGetPsuSelectionReq()
        {
            Externs.SendCyritiaGetPsuSelectionReq(_instNoHandle);
        }
        public void SendSetPsuVoltageReq(short Voltage)
        {
            Externs.SendCyritiaSetPsuVoltageReq(_instNoHandle, Voltage);
        }
        public void SendGetPsuVoltageReq()
        {
            Externs.SendCyritiaGetPsuVoltageReq(_instNoHandle);
        }
        public void SendSetPsuCurrentReq(short Current, CyritiaCurrentRangeType Range)
        {
            Externs.SendCyritiaSetPsuCurrentReq(_instNoHandle, Current, Range);
        }
        public void SendGetPsuCurrentReq()
        {
            Externs.SendCyritiaGetPsuCurrentReq(_instNoHandle);
        }
        public void SendGetPsuPeakCurrentReq(CyritiaPeakCurrentMeasureTimeType Time)
        {
            Externs.SendCyritiaGetPsuPeakCurrentReq(_instNoHandle, Time);
        }
        public void SendResetPsuCurrentlimReq(bool SwitchVoltageOn)
        {
            Externs.SendCyritiaResetPsuCurrentlimReq(_instNoHandle, SwitchVoltageOn);
        }

        /// <summary>
        /// sets output nr. to a specified pulse mode
        /// </summary>
        /// <param name="Output">output nr. to select</param>
        /// <param name="PulseMode">pulse mode to set</param>
        /// <returns></returns>
        public void SendSetPulseReq(CyritiaPulseDestinationType Output, CyritiaPulseModeType PulseMode)
        {
            Externs.SendCyritiaSetPulseReq(_instNoHandle, Output, PulseMode);
        }
        /// <summary>
        /// gets pulse specified by setting on designated output nr.
        /// </summary>
        /// <param name="Output">output nr. to select</param>
        /// <returns></returns>
        public void SendGetPulseReq(CyritiaPulseDestinationType Output)
        {
            Externs.SendCyritiaGetPulseReq(_instNoHandle, Output);
        }
        public void SendSetPulsePatternReq(CyritiaPulseModeType State, CyritiaPulsePatternDefinitionType Pattern)
        {
            Externs.SendCyritiaSetPulsePatternReq(_instNoHandle, State, Pattern);
        }
        public void SendGetPulsePatternReq(CyritiaPulseModeType State)
        {
            Externs.SendCyritiaGetPulsePatternReq(_instNoHandle, State);
        }
        public void SendSetInputMonitorReq(CyritiaInputMonitorSourceType Source, CyritiaStateChangeType StateChangeMode, bool ActiveLow, byte DebounceTime)
        {
            Externs.SendCyritiaSetInputMonitorReq(_instNoHandle, Source, StateChangeMode, ActiveLow, DebounceTime);
        }
        public void SendGetInputMonitorReq(CyritiaInputMonitorSourceType Source)
        {
            Externs.SendCyritiaGetInputMonitorReq(_instNoHandle, Source);
        }


        /// <summary>
        /// Initialize the CYRITIA priminfo struct, must be called before any other action
        /// </summary>
        /// <param name="Version"></param>
        /// <returns></returns>
        public void SendInitReq(ushort Version)
        {
            // The summary requires this request before any other action on the instance. Its
            // confirm arrives asynchronously, so later requests may be queued behind it.
            Externs.SendCyritiaInitReq(_instNoHandle, Version);
        }
        /// <summary>
        /// Full reset of the ALVOVIK
        /// </summary>
        public void SendResetReq()
        {
            Externs.SendCyritiaResetReq(_instNoHandle);
        }
        public void SendGetStatusReq()
        {
            Externs.SendCyritiaGetStatusReq(_instNoHandle);
        }
        /// <summary>
        /// Get the lowest available CYRITIA version to be used
        /// </summary>
        /// <param name="Firmware"></param>
        public void SendGetVersionReq(CyritiaFirmwareType Firmware)
        {
            Externs.SendCyritiaGetVersionReq(_instNoHandle, Firmware);
        }

        public void SendGetFirmwareInfoReq()
        {
            Externs.SendCyritiaGetFirmwareInfoReq(_instNoHandle);
        }

        /// <summary>
        /// Unlike SetSerialno_Blocking, which sets both serial numbers at once, this request sets
        /// one serial number, and SetPrimary selects which one.
        /// </summary>
        public void SendSetSerialnoReq(bool PsuSerial,bool SetPrimary, uint SerialNo)
        {
            Externs.SendCyritiaSetSerialnoReq(_instNoHandle, PsuSerial, SetPrimary, SerialNo);
        }
        public void SendGetSerialnoReq(bool PsuSerial)
        {
            Externs.SendCyritiaGetSerialnoReq(_instNoHandle, PsuSerial);
        }
        /// <summary>
        /// Get Temperature (pci psu, module modular psu)
        /// </summary>
        /// <param name="PsuTemp">select psu type (true = modular psu, false = pci psu)</param>
        /// <returns></returns>
        public void SendGetTemperatureReq(bool PsuTemp)
        {
            // Takes a bool, while GetTemperature_Blocking takes a byte for the same selection.
            Externs.SendCyritiaGetTemperatureReq(_instNoHandle, PsuTemp);
        }


        public void SendWriteUserdataReq(bool Fixture, ushort Addr, byte ByteCount, CyritiaUserDataType Data)
        {
            Externs.SendCyritiaWriteUserdataReq(_instNoHandle, Fixture, Addr, ByteCount, Data);
        }
        public void SendReadUserdataReq(bool Fixture, ushort Addr, byte ByteCount)
        {
            Externs.SendCyritiaReadUserdataReq(_instNoHandle, Fixture, Addr, ByteCount);
        }
        public void SendSetFeatureAccessReq(CyritiaFeatureType Feature, bool Enable, CyritiaPasswordType Password)
        {
            Externs.SendCyritiaSetFeatureAccessReq(_instNoHandle, Feature, Enable, Password);
        }
        public void SendGetFeatureAccessReq(CyritiaFeatureType Feature)
        {
            Externs.SendCyritiaGetFeatureAccessReq(_instNoHandle, Feature);
        }
        public void SendSetAccessModeReq(CyritiaAccessModeType AccessMode, CyritiaPasswordType Password)
        {
            Externs.SendCyritiaSetAccessModeReq(_instNoHandle, AccessMode, Password);
        }
        public void SendGetAccessModeReq()
        {
            Externs.SendCyritiaGetAccessModeReq(_instNoHandle);
        }

        /// <summary>
        /// Channel is a raw byte here, whereas the blocking variant takes CyritiaAudioInputType.
        /// </summary>
        public void SendDbgSetAttenuatorReq(byte Channel, byte Attenuation)
        {
            Externs.SendCyritiaDbgSetAttenuatorReq(_instNoHandle, Channel, Attenuation);
        }
        public void SendDbgReadAdcReq(byte Cfg)
        {
            Externs.SendCyritiaDbgReadAdcReq(_instNoHandle, Cfg);
        }

        public void SendDbgSetDacReq(bool DacCh, ushort Data)
        {
            Externs.SendCyritiaDbgSetDacReq(_instNoHandle, DacCh, Data);
        }
        public void SendDbgWriteOutputExpanderReq(CyritiaExpanderNoType ExpanderNo, ushort Data)
        {
            Externs.SendCyritiaDbgWriteOutputExpanderReq(_instNoHandle, ExpanderNo, Data);
        }
        public void SendDbgReadOutputExpanderReq(CyritiaExpanderNoType ExpanderNo)
        {
            Externs.SendCyritiaDbgReadOutputExpanderReq(_instNoHandle, ExpanderNo);
        }

        public void SendDbgReadInputExpanderReq()
        {
            Externs.SendCyritiaDbgReadInputExpanderReq(_instNoHandle);
        }
        public void SendCyritiaGetPsuAvgCurrentReq(byte SwAvgCount)
        {
            Externs.SendCyritiaGetPsuAvgCurrentReq(_instNoHandle, SwAvgCount);
        }

        public void SendCyritiaGetManufacturerInfoReq(byte Psu)
        {
            Externs.SendCyritiaGetManufacturerInfoReq(_instNoHandle, Psu);
        }

        public void SendCyritiaGetInsertInfo(byte Insert)
        {
            Externs.SendCyritiaGetInsertInfoReq(_instNoHandle, Insert);
        }

        public void SendCyritiaSetInsertInfo(byte Insert, uint TypeInfo, ushort Id, CyritiaVersionInfoType VersionInfo)
        {
            Externs.SendCyritiaSetInsertInfoReq(_instNoHandle, Insert, TypeInfo, Id, VersionInfo);
        }

        public void SendCyritiaGetTestCounter(CyritiaTestCounterType Counter, byte Increment)
        {
            Externs.SendCyritiaGetTestCounterReq(_instNoHandle, Counter, Increment);
        }

        /// <summary>
        /// Takes a single source input, while CyritiaSetInterruptSense_Blocking takes two sense
        /// inputs. The two calls are not interchangeable.
        /// </summary>
        public void SendCyritiaSetInterruptSense(CyritiaInterruptNoType Source, CyritiaInterruptSenseModeType Mode, byte Continous)
        {
            Externs.SendCyritiaSetInterruptSenseReq(_instNoHandle, Source, Mode, Continous);
        }


        /// <summary>
        /// Virtual Signal for simulation
        /// </summary>
        public void SendCyritiaSetSimCfg(CyritiaPrimitiveType CfgPrimitive, short Mode, int Data)
        {
            // Mode and Data are forwarded unchanged, and their meaning depends on CfgPrimitive.
            Externs.SendCyritiaSetSimCfgReq(_instNoHandle, CfgPrimitive, Mode, Data);
        }
        #endregion asyncSends
    }

}
