/*
 * Defines the fixed binary shapes used to talk to an instrument station. The enums number the
 * value kinds, counters, relays, state changes, USB ports and UUT serial modes. The packed structs
 * mirror request and confirm messages byte for byte. Each message starts with a Primitive and an
 * InstNo, and confirms add an ErrorCode. CyritiaTypeUnionType overlays one field per value kind at
 * offset 0, so a raw value is read through the field that matches its CyritiaTypeNoType number.
 * Warning 1591, the missing XML doc comment warning, is turned off for the whole file and turned
 * back on after the namespace.
 */
#pragma warning disable 1591

namespace ALVOVIK.CYRITIAInstrument
{
	using System;
	using System.Runtime.InteropServices;

	#region Enumerations
	/// <summary>
	/// Numbers each kind of typed value, from 1 to 58, with 0 meaning no type. The underlying type
	/// is int, so the number is four bytes wide wherever it is stored as this enum. Many members
	/// share a suffix with a V_ field of CyritiaTypeUnionType, and that field is how a value of
	/// that kind is read.
	/// </summary>
	public enum CyritiaTypeNoType : int
	{
		CyritiaTypeNo_None = 0,
		CyritiaTypeNo_InstanceNoType = 1,
		CyritiaTypeNo_AdcCfgType = 2,
		CyritiaTypeNo_ErrorType = 3,
		CyritiaTypeNo_SignalLvlType = 4,
		CyritiaTypeNo_rsbool = 5,
		CyritiaTypeNo_AudioInputType = 6,
		CyritiaTypeNo_AudioAttenuationType = 7,
		CyritiaTypeNo_AudioLvlMeasureModeType = 8,
		CyritiaTypeNo_AudioLvlMeasureRangeType = 9,
		CyritiaTypeNo_DistortionMeasureModeType = 10,
		CyritiaTypeNo_DistortionMeasureRangeType = 11,
		CyritiaTypeNo_DistortionLvlType = 12,
		CyritiaTypeNo_DacChannelType = 13,
		CyritiaTypeNo_AudioGenChannelType = 14,
		CyritiaTypeNo_FrequencyType = 15,
		CyritiaTypeNo_rsuint8 = 16,
		CyritiaTypeNo_InterruptNoType = 17,
		CyritiaTypeNo_InterruptMaskType = 18,
		CyritiaTypeNo_rsuint16 = 19,
		CyritiaTypeNo_RelayNoType = 20,
		CyritiaTypeNo_RelayMaskType = 21,
		CyritiaTypeNo_OutputNoType = 22,
		CyritiaTypeNo_OutputMaskType = 23,
		CyritiaTypeNo_InputNoType = 24,
		CyritiaTypeNo_InputMaskType = 25,
		CyritiaTypeNo_FrontLedNoType = 26,
		CyritiaTypeNo_FrontLedMaskType = 27,
		CyritiaTypeNo_FixtureControlNoType = 28,
		CyritiaTypeNo_FixtureControlMaskType = 29,
		CyritiaTypeNo_ExpModDataType = 30,
		CyritiaTypeNo_ExpansionControlNoType = 31,
		CyritiaTypeNo_UsbControlNoType = 32,
		CyritiaTypeNo_UutSercomControlType = 33,
		CyritiaTypeNo_VoltageType = 34,
		CyritiaTypeNo_CurrentType = 35,
		CyritiaTypeNo_CurrentRangeType = 36,
		CyritiaTypeNo_PeakCurrentMeasureTimeType = 37,
		CyritiaTypeNo_PulseModeType = 38,
		CyritiaTypeNo_PulsePatternDefinitionType = 39,
		CyritiaTypeNo_PulseDestinationType = 40,
		CyritiaTypeNo_InputMonitorSourceType = 41,
		CyritiaTypeNo_StateChangeType = 42,
		CyritiaTypeNo_VersionInfoType = 43,
		CyritiaTypeNo_rsuint32 = 44,
		CyritiaTypeNo_StatusType = 45,
		CyritiaTypeNo_FirmwareType = 46,
		CyritiaTypeNo_LinkDateType = 47,
		CyritiaTypeNo_VersionLabelType = 48,
		CyritiaTypeNo_PersonalityType = 49,
		CyritiaTypeNo_SerialNumberType = 50,
		CyritiaTypeNo_EepromDataType = 51,
		CyritiaTypeNo_FeatureType = 52,
		CyritiaTypeNo_PasswordType = 53,
		CyritiaTypeNo_AccessModeType = 54,
		CyritiaTypeNo_ExpanderNoType = 55,
		CyritiaTypeNo_CapAddrType = 56,
		CyritiaTypeNo_I2cDataType = 57,
		CyritiaTypeNo_SpiDeviceType = 58,
		/// <summary>
		/// Count is not a kind: it is one past the last real kind (SpiDeviceType = 58). A number v
		/// names a kind only when 0 &lt; v &lt; 59. A new kind goes before Count, and Count then
		/// goes up by one.
		/// </summary>
		CyritiaTypeNo_Count = 59
	}
	/// <summary>
	/// Byte-sized selector of which test counter is meant. COUNT (3) is the number of counters, so
	/// valid selectors are 0, 1 and 2.
	/// </summary>
	public enum CyritiaTestCounterType : byte
	{
		CYRITIA_TESTCOUNTER_SYSTEM = 0,
		CYRITIA_TESTCOUNTER_INSERT = 1,
		CYRITIA_TESTCOUNTER_CCB = 2,
		CYRITIA_TESTCOUNTER_COUNT = 3
	}
	/// <summary>
	/// Relay number n matches the mask bit 1 &lt;&lt; n in CyritiaRelayMaskType. For example, relay
	/// 3 is mask 0x08. Valid numbers run from 0 to 7, and COUNT (8) is not a relay.
	/// </summary>
	public enum CyritiaRelayNoType : byte
	{
		CYRITIA_RELAYNO_0 = 0,
		CYRITIA_RELAYNO_1 = 1,
		CYRITIA_RELAYNO_2 = 2,
		CYRITIA_RELAYNO_3 = 3,
		CYRITIA_RELAYNO_4 = 4,
		CYRITIA_RELAYNO_5 = 5,
		CYRITIA_RELAYNO_6 = 6,
		CYRITIA_RELAYNO_7 = 7,
		CYRITIA_RELAYNO_COUNT = 8
	}
	public enum CyritiaRelayMaskType : byte
	{
		/// <summary>
		/// Each member sets exactly one bit, matching the relay number with the same suffix.
		/// Combined masks are legal byte values even though no member names them: relays 1 and 3
		/// together are 0x02 | 0x08 = 0x0A.
		/// </summary>
		CYRITIA_RELAYMASK_0 = 1 << 0,
		CYRITIA_RELAYMASK_1 = 1 << 1,
		CYRITIA_RELAYMASK_2 = 1 << 2,
		CYRITIA_RELAYMASK_3 = 1 << 3,
		CYRITIA_RELAYMASK_4 = 1 << 4,
		CYRITIA_RELAYMASK_5 = 1 << 5,
		CYRITIA_RELAYMASK_6 = 1 << 6,
		CYRITIA_RELAYMASK_7 = 1 << 7,
		/// <summary>
		/// All eight bits set, which is 0xFF (255). Every relay in 0 to 7 is included.
		/// </summary>
		CYRITIA_RELAYMASK_ALL = (1 << 0) | (1 << 1) | (1 << 2) | (1 << 3) | (1 << 4) | (1 << 5) | (1 << 6) | (1 << 7)
	}
	/// <summary>
	/// BOTH (3) equals ACTIVATED | DEACTIVATED (1 | 2), so testing either bit of a BOTH value
	/// succeeds. COUNT (4) is not a state change.
	/// </summary>
	public enum CyritiaStateChangeType : byte
	{
		CYRITIA_STATE_CHANGE_NONE = 0,
		CYRITIA_STATE_CHANGE_ACTIVATED = 1,
		CYRITIA_STATE_CHANGE_DEACTIVATED = 2,
		CYRITIA_STATE_CHANGE_BOTH = 3,
		CYRITIA_STATE_CHANGE_COUNT = 4
	}
	/// <summary>
	/// Picks one of two USB controls, 0 or 1. COUNT (2) is only the bound.
	/// </summary>
	public enum CyritiaUsbControlNoType : byte
	{
		CYRITIA_USB_CONTROL_SCB = 0,
		CYRITIA_USB_CONTROL_CCB = 1,
		CYRITIA_USB_CONTROL_COUNT = 2
	}
	/// <summary>
	/// Serial link mode for the unit under test: off, normal or boot mode. COUNT (3) is only the
	/// bound.
	/// </summary>
	public enum CyritiaUutSercomControlType : byte
	{
		CYRITIA_UUT_SERCOM_OFF = 0,
		CYRITIA_UUT_SERCOM_NORMAL = 1,
		CYRITIA_UUT_SERCOM_BOOTMODE = 2,
		CYRITIA_UUT_SERCOM_COUNT = 3
	}
	#endregion

	#region Structures
	/// <summary>
	/// With Pack = 1, VersionStr starts at offset 2, right after the two-byte VersionNo, with no
	/// alignment gap. The struct is 2 + 16 = 18 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaVersionInfoType
	{
		public System.UInt16 VersionNo;
		public CyritiaVersionStrType VersionStr;
	}
	/// <summary>
	/// Version text of fixed length, zero-padded ASCII. A fixed buffer keeps it a plain value type,
	/// so it can lie at offset 0 of the overlay record.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct CyritiaVersionStrType
	{
		/// <summary>
		/// The buffer is exactly 16 bytes. A text of 16 characters leaves no zero byte, so a reader
		/// must stop at 16 and not rely on finding a terminator. The buffer can only be reached in
		/// unsafe code.
		/// </summary>
		public fixed byte Text[16];
	}
	/// <summary>
	/// Firmware version label of fixed length, zero-padded ASCII.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct CyritiaVersionLabelType
	{
		/// <summary>
		/// Same 16-byte bound as the version text: a label that fills the buffer has no zero byte
		/// after it.
		/// </summary>
		public fixed byte Text[16];
	}
	/// <summary>
	/// The station's status as it keeps it. Byte fields only, so it sits right after ErrorCode in
	/// the Size = 9 status confirm.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaStatusType
	{
		/// <summary>
		/// Nonzero after a successful Init; a reset clears it.
		/// </summary>
		public System.Byte Initialized;
	}
	/// <summary>
	/// User data bytes for one write or read. ByteCount says how many of them count.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct CyritiaUserDataType
	{
		/// <summary>
		/// The buffer holds 32 bytes, so a byte count above 32 cannot be backed by this buffer.
		/// </summary>
		public fixed byte Data[32];
	}
	/// <summary>
	/// Password of fixed length, zero-padded ASCII.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct CyritiaPasswordType
	{
		/// <summary>
		/// The password buffer is 8 bytes, so a password of 8 characters carries no trailing zero.
		/// </summary>
		public fixed byte Text[8];
	}
	/// <summary>
	/// The pattern a USER_DEFINED pulse mode plays: Length steps of Pattern, bit 0 first, one bit
	/// (on or off) per step.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaPulsePatternDefinitionType
	{
		/// <summary>
		/// Only 32 bits exist, so a Length above 32 has no pattern bits to play. For example,
		/// Pattern 0b101 with Length 3 plays on, off, on.
		/// </summary>
		public System.UInt32 Pattern;
		/// <summary>
		/// With Pack = 1, Length sits at offset 4, giving a 5-byte struct.
		/// </summary>
		public System.Byte Length;
	}
	/// <summary>
	/// SCB bus configuration. Byte fields only, so it sits right after ErrorCode in the Size = 9
	/// configuration confirm.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaScbBusCfgType
	{
		public System.Byte Speed;
		public System.Byte Mode;
	}
	/// <summary>
	/// The confirm structs share one header: Primitive, InstNo, then ErrorCode. Primitive and
	/// InstNo are private here but still take their place in the sequential layout. That keeps
	/// ErrorCode at the offset the received bytes put it, while outside code can read only
	/// ErrorCode.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetAdc0RouteCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetAirvalveCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetDacCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetAudioGeneratorCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	/// <summary>
	/// Here the header fields are public, so a caller can check which primitive and which instance
	/// this confirm answers, not just its error code.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetInterruptSenseCfmType
	{
		public CyritiaPrimitiveType Primitive;
		public System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetRelaysCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetRelayCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetOutputsCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetOutputCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetInputMonitorCfmType
	{
		CyritiaPrimitiveType Primitive;
		public System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetFrontLedsCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetFrontLedCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetFixtureControlsCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetFixtureControlCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetUsbControlCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetUutSercomCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetPsuVoltageCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetPsuCurrentCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetPsuSelectionCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetPsuSwitchCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	/// <summary>
	/// Public header like the interrupt sense confirm, so the primitive and instance of the answer
	/// can be read.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaResetPsuCurrentlimCfmType
	{
		public CyritiaPrimitiveType Primitive;
		public System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	public struct CyritiaSetPulseCfmType
	{
		public CyritiaPrimitiveType Primitive;
		public System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetPulsePatternCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetProdDateCfmType
	{
		CyritiaPrimitiveType Primitive;
		public System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetSerialnoCfmType
	{
		CyritiaPrimitiveType Primitive;
		public System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetFeatureAccessCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetNvsDefaultCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetAccessModeCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	/// <summary>
	/// A request carries only the header: there is no payload and no ErrorCode, since a request is
	/// sent rather than answered.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaResetReqType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
	}
	/// <summary>
	/// Pack = 1 puts ByteCount directly after ErrorCode and the 32-byte Data directly after
	/// ByteCount. Only the first ByteCount bytes of Data count.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaReadUserdataCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
		System.Byte ByteCount;
		public CyritiaUserDataType Data;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaWriteUserdataCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetRfSwitchCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	/// <summary>
	/// Every field is public, because the caller builds this request. With Pack = 1, TypeInfo
	/// starts right after the one-byte Insert with no padding, so it is unaligned. The payload
	/// after InstNo is 1 + 4 + 2 + 18 = 25 bytes: Insert, TypeInfo, Id and the 18-byte VersionInfo.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetInsertInfoReqType
	{
		public CyritiaPrimitiveType Primitive;
		public System.Byte InstNo;
		public System.Byte Insert;
		public System.UInt32 TypeInfo;
		public System.UInt16 Id;
		public CyritiaVersionInfoType VersionInfo;
	}
	/// <summary>
	/// Public header, so the answering primitive and instance can be read along with the error
	/// code.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetSimCfgCfmType
	{
		public CyritiaPrimitiveType Primitive;
		public System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	/// <summary>
	/// Public header, as in the request it answers, so callers can match confirm to request by
	/// primitive and instance.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetInsertInfoCfmType
	{
		public CyritiaPrimitiveType Primitive;
		public System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	/// <summary>
	/// Public header. The bus settings themselves travel in CyritiaScbBusCfgType, not in this
	/// confirm.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetScbBusCfgCfmType
	{
		public CyritiaPrimitiveType Primitive;
		public System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetMagnetCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	/// <summary>
	/// Unlike the other confirms, this one returns data. With Pack = 1, Data (four bytes) and
	/// BitCount (one byte) follow ErrorCode with no gaps, adding 5 bytes after the header.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaWriteScbBusCfmType
	{
		public CyritiaPrimitiveType Primitive;
		public System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
		public System.Int32 Data;
		public System.Byte BitCount;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetFixtureTypeCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetRpidCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetFixtureIdCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CyritiaSetPwmGeneratorCfmType
	{
		CyritiaPrimitiveType Primitive;
		System.Byte InstNo;
		public CyritiaErrorType ErrorCode;
	}
	/// <summary>
	/// Every field starts at byte 0, so the struct is as large as its largest member: at least 32
	/// bytes, set by CyritiaUserDataType. Writing one field overwrites the bytes behind all the
	/// others. On a little-endian machine, setting V_rsuint32 = 0x01020304 and then reading
	/// V_rsuint8 gives 0x04. The reader must pick the field from the CyritiaTypeNoType number sent
	/// with the value.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct CyritiaTypeUnionType
	{
		[FieldOffset(0)]
		public System.Boolean V_rsbool;
		[FieldOffset(0)]
		public System.Byte V_rsuint8;
		[FieldOffset(0)]
		public System.UInt16 V_rsuint16;
		[FieldOffset(0)]
		public System.UInt32 V_rsuint32;
		/// <summary>
		/// Some kinds have no struct or enum of their own and are stored at their raw width.
		/// Instance number, audio attenuation, personality and cap address use Byte. Signal level
		/// and frequency use a signed Int32, and voltage, current and distortion level use a signed
		/// Int16.
		/// </summary>
		[FieldOffset(0)]
		public System.Byte V_CyritiaInstanceNoType;
		[FieldOffset(0)]
		public CyritiaAdcCfgType V_CyritiaAdcCfgType;
		[FieldOffset(0)]
		public CyritiaErrorType V_CyritiaErrorType;
		[FieldOffset(0)]
		public System.Int32 V_CyritiaSignalLvlType;
		[FieldOffset(0)]
		public CyritiaAudioInputType V_CyritiaAudioInputType;
		[FieldOffset(0)]
		public System.Byte V_CyritiaAudioAttenuationType;
		[FieldOffset(0)]
		public CyritiaAudioLvlMeasureModeType V_CyritiaAudioLvlMeasureModeType;
		[FieldOffset(0)]
		public CyritiaDistortionMeasureModeType V_CyritiaDistortionMeasureModeType;
		[FieldOffset(0)]
		public System.Int16 V_CyritiaDistortionLvlType;
		[FieldOffset(0)]
		public CyritiaDacChannelType V_CyritiaDacChannelType;
		[FieldOffset(0)]
		public CyritiaAudioGenChannelType V_CyritiaAudioGenChannelType;
		[FieldOffset(0)]
		public System.Int32 V_CyritiaFrequencyType;
		[FieldOffset(0)]
		public CyritiaInterruptNoType V_CyritiaInterruptNoType;
		[FieldOffset(0)]
		public CyritiaInterruptMaskType V_CyritiaInterruptMaskType;
		[FieldOffset(0)]
		public CyritiaRelayNoType V_CyritiaRelayNoType;
		[FieldOffset(0)]
		public CyritiaRelayMaskType V_CyritiaRelayMaskType;
		[FieldOffset(0)]
		public CyritiaOutputNoType V_CyritiaOutputNoType;
		[FieldOffset(0)]
		public CyritiaOutputMaskType V_CyritiaOutputMaskType;
		[FieldOffset(0)]
		public CyritiaInputNoType V_CyritiaInputNoType;
		[FieldOffset(0)]
		public CyritiaInputMaskType V_CyritiaInputMaskType;
		[FieldOffset(0)]
		public CyritiaFrontLedNoType V_CyritiaFrontLedNoType;
		[FieldOffset(0)]
		public CyritiaFrontLedMaskType V_CyritiaFrontLedMaskType;
		[FieldOffset(0)]
		public CyritiaFixtureControlNoType V_CyritiaFixtureControlNoType;
		[FieldOffset(0)]
		public CyritiaFixtureControlMaskType V_CyritiaFixtureControlMaskType;
		[FieldOffset(0)]
		public CyritiaUsbControlNoType V_CyritiaUsbControlNoType;
		[FieldOffset(0)]
		public CyritiaUutSercomControlType V_CyritiaUutSercomControlType;
		[FieldOffset(0)]
		public System.Int16 V_CyritiaVoltageType;
		[FieldOffset(0)]
		public System.Int16 V_CyritiaCurrentType;
		[FieldOffset(0)]
		public CyritiaCurrentRangeType V_CyritiaCurrentRangeType;
		[FieldOffset(0)]
		public CyritiaPeakCurrentMeasureTimeType V_CyritiaPeakCurrentMeasureTimeType;
		[FieldOffset(0)]
		public CyritiaPulseModeType V_CyritiaPulseModeType;
		/// <summary>
		/// Because Pattern is the first member, V_rsuint32 reads the same four pattern bits, and
		/// Length lands in the fifth byte.
		/// </summary>
		[FieldOffset(0)]
		public CyritiaPulsePatternDefinitionType V_CyritiaPulsePatternDefinitionType;
		[FieldOffset(0)]
		public CyritiaPulseDestinationType V_CyritiaPulseDestinationType;
		[FieldOffset(0)]
		public CyritiaInputMonitorSourceType V_CyritiaInputMonitorSourceType;
		[FieldOffset(0)]
		public CyritiaStateChangeType V_CyritiaStateChangeType;
		/// <summary>
		/// VersionNo comes first, so V_rsuint16 reads the version number, and the 16 text bytes
		/// follow from offset 2.
		/// </summary>
		[FieldOffset(0)]
		public CyritiaVersionInfoType V_CyritiaVersionInfoType;
		[FieldOffset(0)]
		public CyritiaStatusType V_CyritiaStatusType;
		[FieldOffset(0)]
		public CyritiaFirmwareType V_CyritiaFirmwareType;
		[FieldOffset(0)]
		public CyritiaDateType V_CyritiaDateType;
		[FieldOffset(0)]
		public CyritiaVersionLabelType V_CyritiaVersionLabelType;
		[FieldOffset(0)]
		public System.Byte V_CyritiaPersonalityType;
		/// <summary>
		/// The serial number shares its four bytes with V_rsuint32 and V_CyritiaSignalLvlType. Only
		/// the field chosen by the type number gives the intended reading.
		/// </summary>
		[FieldOffset(0)]
		public System.UInt32 V_CyritiaSerialNumberType;
		/// <summary>
		/// The largest shown member: all 32 data bytes overlap every other field here.
		/// </summary>
		[FieldOffset(0)]
		public CyritiaUserDataType V_CyritiaUserDataType;
		[FieldOffset(0)]
		public CyritiaFeatureType V_CyritiaFeatureType;
		/// <summary>
		/// The 8 password bytes overlap the first 8 bytes of the user data and version fields.
		/// </summary>
		[FieldOffset(0)]
		public CyritiaPasswordType V_CyritiaPasswordType;
		[FieldOffset(0)]
		public CyritiaAccessModeType V_CyritiaAccessModeType;
		[FieldOffset(0)]
		public CyritiaExpanderNoType V_CyritiaExpanderNoType;
		/// <summary>
		/// A single byte, so it overlaps only the lowest byte of the wider fields.
		/// </summary>
		[FieldOffset(0)]
		public System.Byte V_CyritiaCapAddrType;
	}
	#endregion
}
#pragma warning restore 1591
