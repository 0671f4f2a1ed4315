 /*
  * Defines the shared vocabulary for exchanging mails with a CYRITIA instrument: callback
  * delegates, numeric primitive codes, single-bit masks, enums for channels, ranges and modes, and
  * byte-packed structs for requests and confirms. A received mail reaches a handler either as a
  * raw pointer with a length or as a CyritiaMailType, whose leading Primitive tells which confirm
  * struct the following bytes match. Every struct here uses sequential layout with Pack = 1, so
  * field order and field types alone fix the byte offsets. Every struct named ...CfmType begins
  * with Primitive, an instance byte and a CyritiaErrorType, and only then carries its payload.
  */
 using System;
using System.Runtime.InteropServices;

namespace ALVOVIK.CYRITIAInstrument
{
    /// <summary>
    /// The handler gets only an address and a byte count (UInt16, so at most 65535). It has to read
    /// the leading primitive itself to pick the struct that matches the bytes.
    /// </summary>
    public delegate void MailHandlerDef(Byte Instance, IntPtr MailType, UInt16 MessageLength);
    /// <summary>
    /// Here the mail arrives as a CyritiaMailType value, and a struct parameter is a copy.
    /// MailLength is passed separately because the struct itself always has the same fixed size.
    /// </summary>
    public delegate void MailEventHandler(Byte Instance, CyritiaMailType Mail, UInt16 MailLength);
    public delegate void LogHandlerDef(Byte Instance, CyritiaIntf_LogEntryType EntryType, string LogStr, UInt32 Color);
    /// <summary>
    /// Carries the reporting instance by number and by name, plus the function, file and line where
    /// the error was raised, and the message text.
    /// </summary>
    public delegate void ErrorHandlerDef(Byte Instance, CyritiaIntf_ErrorType ErrorType, string InstName, string FuncName, string FileName, UInt32 LineNo, string ErrMsg);
    /// <summary>
    /// Same shape as ErrorHandlerDef without the Instance and InstName parameters, so the handler
    /// receives no instance number or name.
    /// </summary>
    public delegate void DefaultErrorHandlerDef(CyritiaIntf_ErrorType ErrorType, string FuncName, string FileName, UInt32 LineNo, string ErrMsg);

    /// <summary>
    /// Being internal, these constants are visible only inside this assembly.
    /// </summary>
    internal static class CYRITIAConstants
    {
        /// <summary>
        /// All primitive codes fall in 0x5000..0xEFFF. The sub-blocks below nest inside this span.
        /// </summary>
        public const ushort CYRITIA_PRIMITIVE_RANGE_BEGIN               = 0x5000;
        public const ushort CYRITIA_PRIMITIVE_RANGE_END                 = 0xEFFF;
        /// <summary>
        /// The CAP block spans 0x6000..0x6EFF. It lies wholly above the 0x5000..0x581B codes
        /// declared further down, so the two never collide.
        /// </summary>
        public const ushort CYRITIA_CAP_FIRST_PRIMITIVE_VALUE           = 0x6000;
        public const ushort CYRITIA_CAP_LAST_PRIMITIVE_VALUE            = 0x6EFF;
        /// <summary>
        /// PSU module codes take 0x7000..0x71FF (512 codes). The frequency counter block starts
        /// directly after at 0x7200 and ends at 0x72FF (256 codes), so the blocks touch but do not
        /// overlap.
        /// </summary>
        public const ushort CYRITIA_PSUMODULE_FIRST_PRIMITIVE_VALUE     = 0x7000;
        public const ushort CYRITIA_PSUMODULE_LAST_PRIMITIVE_VALUE      = 0x71FF;
        public const ushort FREQCNT_FIRST_PRIMITIVE_VALUE               = 0x7200;
        public const ushort FREQCNT_LAST_PRIMITIVE_VALUE                = 0x72FF;
        /// <summary>
        /// The reset indication takes the very first code of the whole range, 0x5000.
        /// CYRITIA_FIRST_PRIMITIVE_VALUE is set one above it, so a check for 0x5001..0x57FF leaves
        /// the reset out.
        /// </summary>
        public const ushort CYRITIA_RESET_IND                           = 0x5000;
        public const ushort CYRITIA_FIRST_PRIMITIVE_VALUE               = CYRITIA_RESET_IND + 1;
        public const ushort CYRITIA_LAST_PRIMITIVE_VALUE                = 0x57FF;
        /// <summary>
        /// Pulse-action indications sit just above CYRITIA_LAST_PRIMITIVE_VALUE (0x5800 onward), so
        /// a check against the 0x5001..0x57FF block does not match them. They are numbered
        /// consecutively: digital outputs 0..15 take 0x5800..0x580F, and the front LEDs follow at
        /// 0x5810.
        /// </summary>
        public const ushort PULSE_ACTION_DIGOUT_0_ind                   = 0x5800;
        public const ushort PULSE_ACTION_DIGOUT_1_ind                   = 0x5801;
        public const ushort PULSE_ACTION_DIGOUT_2_ind                   = 0x5802;
        public const ushort PULSE_ACTION_DIGOUT_3_ind                   = 0x5803;
        public const ushort PULSE_ACTION_DIGOUT_4_ind                   = 0x5804;
        public const ushort PULSE_ACTION_DIGOUT_5_ind                   = 0x5805;
        public const ushort PULSE_ACTION_DIGOUT_6_ind                   = 0x5806;
        public const ushort PULSE_ACTION_DIGOUT_7_ind                   = 0x5807;
        public const ushort PULSE_ACTION_DIGOUT_8_ind                   = 0x5808;
        public const ushort PULSE_ACTION_DIGOUT_9_ind                   = 0x5809;
        public const ushort PULSE_ACTION_DIGOUT_10_ind                  = 0x580A;
        public const ushort PULSE_ACTION_DIGOUT_11_ind                  = 0x580B;
        public const ushort PULSE_ACTION_DIGOUT_12_ind                  = 0x580C;
        public const ushort PULSE_ACTION_DIGOUT_13_ind                  = 0x580D;
        public const ushort PULSE_ACTION_DIGOUT_14_ind                  = 0x580E;
        public const ushort PULSE_ACTION_DIGOUT_15_ind                  = 0x580F;
        public const ushort PULSE_ACTION_FRONT_LED_0_ind                = 0x5810;
        public const ushort PULSE_ACTION_FRONT_LED_1_ind                = 0x5811;
        public const ushort PULSE_ACTION_FRONT_LED_2_ind                = 0x5812;
        /// <summary>
        /// Fixture control n sits at 0x5813 + n, so control 3 is 0x5816. Expansion control n
        /// follows at 0x5817 + n, ending at 0x581A.
        /// </summary>
        public const ushort PULSE_ACTION_FIXTURE_CONTROL_0_ind          = 0x5813;
        public const ushort PULSE_ACTION_FIXTURE_CONTROL_1_ind          = 0x5814;
        public const ushort PULSE_ACTION_FIXTURE_CONTROL_2_ind          = 0x5815;
        public const ushort PULSE_ACTION_FIXTURE_CONTROL_3_ind          = 0x5816;
        public const ushort PULSE_ACTION_EXPANSION_CONTROL_0_ind        = 0x5817;
        public const ushort PULSE_ACTION_EXPANSION_CONTROL_1_ind        = 0x5818;
        public const ushort PULSE_ACTION_EXPANSION_CONTROL_2_ind        = 0x5819;
        public const ushort PULSE_ACTION_EXPANSION_CONTROL_3_ind        = 0x581A;
        /// <summary>
        /// Continues the same numbering at 0x581B, one past the last pulse action. It therefore
        /// also lies above CYRITIA_LAST_PRIMITIVE_VALUE.
        /// </summary>
        public const ushort TIMEOUT_PSU_RETRANS                         = 0x581B;
        /// <summary>
        /// RSBITn equals 1 &lt;&lt; n. Bits 0..7 are typed byte and bits 8..15 are ushort. In C#,
        /// combining any of them with | yields an int, so the result needs a cast when stored back
        /// into a byte or ushort.
        /// </summary>
        public const byte   RSBIT0                                      = 0x01;
        public const byte   RSBIT1                                      = 0x02;
        public const byte   RSBIT2                                      = 0x04;
        public const byte   RSBIT3                                      = 0x08;
        public const byte   RSBIT4                                      = 0x10;
        public const byte   RSBIT5                                      = 0x20;
        public const byte   RSBIT6                                      = 0x40;
        public const byte   RSBIT7                                      = 0x80;
        public const ushort RSBIT8                                      = 0x0100;
        public const ushort RSBIT9                                      = 0x0200;
        public const ushort RSBIT10                                     = 0x0400;
        public const ushort RSBIT11                                     = 0x0800;
        public const ushort RSBIT12                                     = 0x1000;
        public const ushort RSBIT13                                     = 0x2000;
        public const ushort RSBIT14                                     = 0x4000;
        public const ushort RSBIT15                                     = 0x8000;
    }

    /// <summary>
    /// Each value is the base code of a measurement range, which is also the first entry of that
    /// range in CyritiaAdcCfgType. Single-ended ranges step by 8, one code per channel 0..7.
    /// Differential ranges step by 4, one code per channel pair.
    /// </summary>
    public enum RangeType : byte
    {
        /// <summary>
        /// The single-ended bases run 0x00..0x30, seven ranges of eight codes each. The
        /// CyritiaAdcCfgType code for a channel is base plus channel: ADC_RANGE12V0_SE (0x20) with
        /// channel 3 gives 0x23, CYRITIA_ADCCFG_RANGE12V0_SE3.
        /// </summary>
        ADC_RANGE3V3_SE                     = 0,                                  
        ADC_RANGE6V0_SE                     = 0x08, // 6V                       
        ADC_RANGE0V6_SE                     = 0x10, // 0 To 6V                  
        ADC_RANGE6V6_SE                     = 0x18, // -6V dc offset            
        ADC_RANGE12V0_SE                    = 0x20, // 12V                      
        ADC_RANGE0V12_SE                    = 0x28, // 0 To 12V                 
        ADC_RANGE12V12_SE                   = 0x30, // -12V dc offset           
        /// <summary>
        /// Differential pair index k covers channels 2k and 2k+1. For example ADC_RANGE12V12_DIF
        /// (0x3C) with pair 2 gives 0x3E, CYRITIA_ADCCFG_RANGE12V12_DIF45.
        /// </summary>
        ADC_RANGE6V6_DIF                    = 0x38, // +/- 6V                   
        ADC_RANGE12V12_DIF                  = 0x3c, // +/- 12V                  
        ADC_RANGE24V24_DIF                  = 0x40, // +/- 24V                  
        /// <summary>
        /// Takes the implicit value 0x41, one past the last base code. It is not the number of
        /// ranges, which is ten.
        /// </summary>
        ADC_COUNT
    }                                     

    public enum RouteType : byte
    {
        Internal                              = (0x00),
        External                              = (0x01),
    }

    /// <summary>
    /// The three modes are numbered 0..2, so CYRITIA_ACCESS_MODE_COUNT is 3 and works as an
    /// exclusive upper bound.
    /// </summary>
    public enum CyritiaAccessModeType : byte
    {
        CYRITIA_ACCESS_MODE_USER            = 0x00,
        CYRITIA_ACCESS_MODE_ADMIN           = 0x01,
        CYRITIA_ACCESS_MODE_MANUFACTURER    = 0x02,
        CYRITIA_ACCESS_MODE_COUNT
    }

    /// <summary>
    /// The explicit value at the start of each range re-syncs the numbering with RangeType, and the
    /// implicit members count up by one from there. Single-ended codes fill 0x00..0x37 (56 codes)
    /// and differential codes fill 0x38..0x43 (12 codes).
    /// </summary>
    public enum CyritiaAdcCfgType : byte
    {
        CYRITIA_ADCCFG_RANGE3V3_SE0 = 0x00,                      
        CYRITIA_ADCCFG_RANGE3V3_SE1,                             
        CYRITIA_ADCCFG_RANGE3V3_SE2,                             
        CYRITIA_ADCCFG_RANGE3V3_SE3,                             
        CYRITIA_ADCCFG_RANGE3V3_SE4,                             
        CYRITIA_ADCCFG_RANGE3V3_SE5,                             
        CYRITIA_ADCCFG_RANGE3V3_SE6,                             
        CYRITIA_ADCCFG_RANGE3V3_SE7,                             
        CYRITIA_ADCCFG_RANGE6V0_SE0 = 0x08,                       
        CYRITIA_ADCCFG_RANGE6V0_SE1,                             
        CYRITIA_ADCCFG_RANGE6V0_SE2,                             
        CYRITIA_ADCCFG_RANGE6V0_SE3,                             
        CYRITIA_ADCCFG_RANGE6V0_SE4,                             
        CYRITIA_ADCCFG_RANGE6V0_SE5,                             
        CYRITIA_ADCCFG_RANGE6V0_SE6,                             
        CYRITIA_ADCCFG_RANGE6V0_SE7,                             
        CYRITIA_ADCCFG_RANGE0V6_SE0 = 0x10,                       
        CYRITIA_ADCCFG_RANGE0V6_SE1,                             
        CYRITIA_ADCCFG_RANGE0V6_SE2,                             
        CYRITIA_ADCCFG_RANGE0V6_SE3,                             
        CYRITIA_ADCCFG_RANGE0V6_SE4,                             
        CYRITIA_ADCCFG_RANGE0V6_SE5,                             
        CYRITIA_ADCCFG_RANGE0V6_SE6,                             
        CYRITIA_ADCCFG_RANGE0V6_SE7,                             
        CYRITIA_ADCCFG_RANGE6V6_SE0 = 0x18,                       
        CYRITIA_ADCCFG_RANGE6V6_SE1,                             
        CYRITIA_ADCCFG_RANGE6V6_SE2,                             
        CYRITIA_ADCCFG_RANGE6V6_SE3,                             
        CYRITIA_ADCCFG_RANGE6V6_SE4,                             
        CYRITIA_ADCCFG_RANGE6V6_SE5,                             
        CYRITIA_ADCCFG_RANGE6V6_SE6,                             
        CYRITIA_ADCCFG_RANGE6V6_SE7,                             
        CYRITIA_ADCCFG_RANGE12V0_SE0 = 0x20,                       
        CYRITIA_ADCCFG_RANGE12V0_SE1,                            
        CYRITIA_ADCCFG_RANGE12V0_SE2,                            
        CYRITIA_ADCCFG_RANGE12V0_SE3,                            
        CYRITIA_ADCCFG_RANGE12V0_SE4,                            
        CYRITIA_ADCCFG_RANGE12V0_SE5,                            
        CYRITIA_ADCCFG_RANGE12V0_SE6,                            
        CYRITIA_ADCCFG_RANGE12V0_SE7,                            
        CYRITIA_ADCCFG_RANGE0V12_SE0 = 0x28,                       
        CYRITIA_ADCCFG_RANGE0V12_SE1,                            
        CYRITIA_ADCCFG_RANGE0V12_SE2,                            
        CYRITIA_ADCCFG_RANGE0V12_SE3,                            
        CYRITIA_ADCCFG_RANGE0V12_SE4,                            
        CYRITIA_ADCCFG_RANGE0V12_SE5,                            
        CYRITIA_ADCCFG_RANGE0V12_SE6,                            
        CYRITIA_ADCCFG_RANGE0V12_SE7,                            
        CYRITIA_ADCCFG_RANGE12V12_SE0 = 0x30,                      
        CYRITIA_ADCCFG_RANGE12V12_SE1,                           
        CYRITIA_ADCCFG_RANGE12V12_SE2,                           
        CYRITIA_ADCCFG_RANGE12V12_SE3,                           
        CYRITIA_ADCCFG_RANGE12V12_SE4,                           
        CYRITIA_ADCCFG_RANGE12V12_SE5,                           
        CYRITIA_ADCCFG_RANGE12V12_SE6,                           
        CYRITIA_ADCCFG_RANGE12V12_SE7,                           
        CYRITIA_ADCCFG_RANGE6V6_DIF01 = 0x38,                      
        CYRITIA_ADCCFG_RANGE6V6_DIF23,                           
        CYRITIA_ADCCFG_RANGE6V6_DIF45,                           
        CYRITIA_ADCCFG_RANGE6V6_DIF67,                           
        CYRITIA_ADCCFG_RANGE12V12_DIF01 = 0x3c,                      
        CYRITIA_ADCCFG_RANGE12V12_DIF23,                         
        CYRITIA_ADCCFG_RANGE12V12_DIF45,                         
        CYRITIA_ADCCFG_RANGE12V12_DIF67, 
        CYRITIA_ADCCFG_RANGE24V24_DIF01 = 0x40,                      
        CYRITIA_ADCCFG_RANGE24V24_DIF23,                         
        CYRITIA_ADCCFG_RANGE24V24_DIF45,                         
        CYRITIA_ADCCFG_RANGE24V24_DIF67,                         
        /// <summary>
        /// CYRITIA_ADCCFG_COUNT is 0x44, one past the last code. It is usable as an upper bound
        /// only; the codes are not contiguous from 0 in meaning.
        /// </summary>
        CYRITIA_ADCCFG_COUNT 
    }

    /// <summary>
    /// Numbered consecutively: OFF is 0, TONE_OUT 1, A 2, B 3 and AB 4, so
    /// CYRITIA_AUDIOGEN_CHANNEL_COUNT is 5.
    /// </summary>
    public enum CyritiaAudioGenChannelType : byte
    {
        CYRITIA_AUDIOGEN_OFF            = 0x00,
        CYRITIA_AUDIOGEN_CHANNEL_TONE_OUT  ,
        CYRITIA_AUDIOGEN_CHANNEL_A         ,
        CYRITIA_AUDIOGEN_CHANNEL_B         ,
        CYRITIA_AUDIOGEN_CHANNEL_AB        ,
        CYRITIA_AUDIOGEN_CHANNEL_COUNT   
    }

    /// <summary>
    /// The two single inputs are 0 and 1, the differential input is 2, and the count is 3.
    /// </summary>
    public enum CyritiaAudioInputType : byte
    {
        CYRITIA_AUDIO_INPUT_0   = 0x00,
        CYRITIA_AUDIO_INPUT_1,    
        CYRITIA_AUDIO_INPUT_DIFF,
        CYRITIA_AUDIO_INPUT_COUNT
    }

    public enum CyritiaAudioLvlMeasureModeType : byte
    {
        CYRITIA_AUDIOLVLMESS_MODE_RMS   = 0x00,
        CYRITIA_AUDIOLVLMESS_MODE_PP,         
        CYRITIA_AUDIOLVLMESS_MODE_COUNT   
    }

    /// <summary>
    /// AUTO is 0 and the four fixed ranges follow as 1..4, giving a count of 5. This is the type of
    /// Range in the PSU current confirms below.
    /// </summary>
    public enum CyritiaCurrentRangeType : byte
    {
        CYRITIA_PEAK_CURRENT_RANGE_AUTO       = 0x00,
        CYRITIA_PEAK_CURRENT_RANGE_20MA,           
        CYRITIA_PEAK_CURRENT_RANGE_500MA,     
        CYRITIA_PEAK_CURRENT_RANGE_1000MA,      
        CYRITIA_PEAK_CURRENT_RANGE_2000MA,        
        CYRITIA_PEAK_CURRENT_RANGE_COUNT
    }

    /// <summary>
    /// Two DAC channels, 0 and 1, so CYRITIA_DAC_CHANNEL_COUNT is 2.
    /// </summary>
    public enum CyritiaDacChannelType : byte
    {
        CYRITIA_DAC_CHANNEL_0   = 0x00,
        CYRITIA_DAC_CHANNEL_1,       
        CYRITIA_DAC_CHANNEL_COUNT 
    }
     
    /// <summary>
    /// Size = 5 equals the five one-byte fields, so there is no padding. Each part is a plain byte
    /// holding 0..255.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 5)]
    public struct CyritiaDateType
    {
       public byte Year;  
       public byte Month;  
       public byte Day;   
       public byte Hour;  
       public byte Minute;
    }

    /// <summary>
    /// Size = 9 pads the layout to at least nine bytes. Primitive and InstNo are private and cannot
    /// be read from outside, but they still take their place in sequential layout, so ErrorCode and
    /// Value land at their offsets. Value is a UInt16 here, while CyritiaGetAdcCfmType carries an
    /// int.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaDbgReadAdcCfmType
    {
      CyritiaPrimitiveType Primitive;
      byte                 InstNo;
      public CyritiaErrorType    ErrorCode;
      public UInt16               Value;
    };

    /// <summary>
    /// The input-expander confirm returns one Data byte, whereas the output-expander confirm below
    /// returns a UInt16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaDbgReadInputExpanderCfmType 
    {
      CyritiaPrimitiveType Primitive;    
      byte                 InstNo;
      public CyritiaErrorType    ErrorCode;      
      public Byte               Data;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaDbgReadOutputExpanderCfmType 
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType    ErrorCode;      
      public UInt16               Data;
    };

    /// <summary>
    /// Without a Size setting, this confirm's length is just its header and error code, since it
    /// carries no payload.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaDbgSetAttenuatorCfmType
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaDbgSetDacCfmType
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode; 
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaDbgWriteOutputExpanderCfmType 
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;   
    };

    public enum CyritiaDistortionMeasureModeType : byte
    {
        CYRITIA_DISTORTIONMESS_MODE_THD     = 0x00,
        CYRITIA_DISTORTIONMESS_MODE_COUNT
    }


    /// <summary>
    /// Has no InstNo, so ErrorCode follows Primitive directly. This offset differs from the
    /// ...CfmType structs, where InstNo comes in between.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaEmptyMailType  
    {
        public CyritiaPrimitiveType Primitive;
        public CyritiaErrorType      ErrorCode;
    };

    /// <summary>
    /// One mail as it arrives: its primitive first, then the rest of the confirm, with room for the
    /// largest one (ReadUserdata, 37 bytes). Read it as the confirm type that its Primitive names.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct CyritiaMailType
    {
        public CyritiaPrimitiveType Primitive;
        /// <summary>
        /// A fixed buffer, so reading Data needs an unsafe context. The struct always spans the
        /// size of Primitive plus 38 bytes, however short the mail is.
        /// </summary>
        public fixed byte Data[38];
    };

    /// <summary>
    /// Like the other set-style confirms, it holds only the header and error code.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaEnableRfclkOutputCfmType 
    {
      CyritiaPrimitiveType Primitive;           
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;   
    };

    /// <summary>
    /// Zero means success, and the codes 0x01..0x08 each name a kind of failure. Unlike most enums
    /// here, it has no COUNT member.
    /// </summary>
    public enum CyritiaErrorType : byte
    {
        CYRITIA_ERR_NO_ERROR              = 0x00,
        CYRITIA_ERR_UNSUPPORTED           = 0x01,
        CYRITIA_ERR_BUSY                  = 0x02,
        CYRITIA_ERR_TIMEOUT               = 0x03,
        CYRITIA_ERR_RANGE                 = 0x04,
        CYRITIA_ERR_NO_ACCESS             = 0x05,
        CYRITIA_ERR_AUTHENTICATION        = 0x06,
        CYRITIA_ERR_VERSION               = 0x07,
        CYRITIA_ERR_SYSINT_FAULT          = 0x08
    }

    /// <summary>
    /// The names number expanders from 1 while the values start at 0, so CYRITIA_EXPANDER_NO_1 is
    /// 0x00 and the count is 3.
    /// </summary>
    public enum CyritiaExpanderNoType : byte
    {
        CYRITIA_EXPANDER_NO_1             = 0x00,
        CYRITIA_EXPANDER_NO_2             = 0x01,
        CYRITIA_EXPANDER_NO_3             = 0x02,
        CYRITIA_EXPANDER_NO_COUNT
    }

    /// <summary>
    /// Two features, 0 and 1, so CYRITIA_FEATURE_COUNT is 2.
    /// </summary>
    public enum CyritiaFeatureType : byte
    {
      CYRITIA_FEATURE_PSU_STD_001                = 0x00,
      CYRITIA_FEATURE_FREQCNT_STD_001,
      CYRITIA_FEATURE_COUNT
    }

    /// <summary>
    /// The thirteen members before COUNT take 0..12, so CYRITIA_FIRMWARE_COUNT is 13. The expansion
    /// entries come in A/B pairs for slots 1..4 and occupy values 3..10.
    /// </summary>
    public enum CyritiaFirmwareType : byte
    {
      CYRITIA_FIRMWARE_TARGET                    = 0x00,
      CYRITIA_FIRMWARE_COPROCESSOR,
      CYRITIA_FIRMWARE_POWERSUPPLY,
      CYRITIA_FIRMWARE_EXPANSION_1A,
      CYRITIA_FIRMWARE_EXPANSION_1B,
      CYRITIA_FIRMWARE_EXPANSION_2A,
      CYRITIA_FIRMWARE_EXPANSION_2B,
      CYRITIA_FIRMWARE_EXPANSION_3A,
      CYRITIA_FIRMWARE_EXPANSION_3B,
      CYRITIA_FIRMWARE_EXPANSION_4A,
      CYRITIA_FIRMWARE_EXPANSION_4B,
      CYRITIA_FIRMWARE_DLL,
      CYRITIA_FIRMWARE_FREQCNT,
      CYRITIA_FIRMWARE_COUNT
    }

    /// <summary>
    /// The masks use only the upper nibble of the byte, so MASK_ALL is 0xF0. A state byte is tested
    /// per control with &amp;, for example state &amp; 0x40 for control 2.
    /// </summary>
    public enum CyritiaFixtureControlMaskType : byte
    {
        CYRITIA_FIXTURE_CONTROL_MASK_0              = 0x10,
        CYRITIA_FIXTURE_CONTROL_MASK_1              = 0x20,
        CYRITIA_FIXTURE_CONTROL_MASK_2              = 0x40,
        CYRITIA_FIXTURE_CONTROL_MASK_3              = 0x80,
        CYRITIA_FIXTURE_CONTROL_MASK_ALL            = (CYRITIA_FIXTURE_CONTROL_MASK_0|CYRITIA_FIXTURE_CONTROL_MASK_1|CYRITIA_FIXTURE_CONTROL_MASK_2|CYRITIA_FIXTURE_CONTROL_MASK_3)
    }

    /// <summary>
    /// The index n here selects the mask bit 0x10 &lt;&lt; n in CyritiaFixtureControlMaskType. The
    /// last member is a count, not a mask.
    /// </summary>
    public enum CyritiaFixtureControlNoType : byte
    {
        CYRITIA_FIXTURE_CONTROLNO_0                   = 0x00,
        CYRITIA_FIXTURE_CONTROLNO_1,
        CYRITIA_FIXTURE_CONTROLNO_2,
        CYRITIA_FIXTURE_CONTROLNO_3,
        CYRITIA_FIXTURE_CONTROL_MASK_COUNT
    }


    /// <summary>
    /// LED n maps to bit 0x02 &lt;&lt; n, so MASK_ALL is 0x0E and bit 0 is not used by this type.
    /// C# accepts combined values even though they are not named members.
    /// </summary>
    public enum CyritiaFrontLedMaskType : byte
    {
        CYRITIA_FRONT_LEDMASK_0                     = 0x02,
        CYRITIA_FRONT_LEDMASK_1                     = 0x04,
        CYRITIA_FRONT_LEDMASK_2                     = 0x08,
        CYRITIA_FRONT_LEDMASK_ALL                   = (CYRITIA_FRONT_LEDMASK_0|CYRITIA_FRONT_LEDMASK_1|CYRITIA_FRONT_LEDMASK_2)
    }

    /// <summary>
    /// Three front LEDs, 0..2. CYRITIA_FRONT_LEDNO_COUNT is 3.
    /// </summary>
    public enum CyritiaFrontLedNoType : byte
    {
        CYRITIA_FRONT_LEDNO_0 = 0x00,
        CYRITIA_FRONT_LEDNO_1,
        CYRITIA_FRONT_LEDNO_2,
        CYRITIA_FRONT_LEDNO_COUNT
    }

    /// <summary>
    /// AccessMode carries one of the CyritiaAccessModeType values 0..2.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetAccessModeCfmType 
    {
      CyritiaPrimitiveType        Primitive;           
      byte                        InstNo;
      public CyritiaErrorType           ErrorCode;
      public CyritiaAccessModeType  AccessMode;   
    };

    /// <summary>
    /// Has no Size setting, and Primitive is public here. With Pack = 1 the four-byte Value follows
    /// ErrorCode directly, with no alignment gap.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetAdcCfmType
    {
      public CyritiaPrimitiveType Primitive;      
      byte                InstNo;
      public CyritiaErrorType     ErrorCode;      
      public int          Value;          
    };

    /// <summary>
    /// Active is a plain byte rather than a bool. The same holds for the other single-state
    /// confirms below.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetAirvalveCfmType
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;
      public byte          Active;             
    };

    /// <summary>
    /// Two four-byte integers follow the error code back to back: Value and then PeakValue.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetAudiolvlCfmType
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;      
      public int          Value;          
      public int           PeakValue;      
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetDacCfmType 
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;      
      public int          Value;
    };

    /// <summary>
    /// With Pack = 1, PeakValue begins right after the two Distortion bytes rather than at a
    /// four-byte boundary.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetDistortionCfmType
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;      
      public Int16           Distortion;          
      public int           PeakValue;      
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetFeatureAccessCfmType
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;      
      public byte                Enable;
    };

    /// <summary>
    /// LinkDate is stored inline as its five bytes, and VersionLabel follows immediately after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetFirmwareInfoCfmType 
    {
      CyritiaPrimitiveType     Primitive;          
      byte                     InstNo;
      public CyritiaErrorType        ErrorCode;          
      public CyritiaDateType    LinkDate;
      public CyritiaVersionLabelType VersionLabel;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetFixtureControlCfmType
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;      
      public byte         Active;       
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetFixtureControlsCfmType
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;      
      /// <summary>
      /// This single byte uses the bit layout of CyritiaFixtureControlMaskType, so several controls
      /// can be set at once.
      /// </summary>
      public CyritiaFixtureControlMaskType State;       
    };

    /// <summary>
    /// Id is a two-byte unsigned value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetFixtureIdCfmType
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType     ErrorCode;      
      public UInt16        Id;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetFixtureTypeCfmType 
    {
      CyritiaPrimitiveType Primitive;          
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;      
      /// <summary>
      /// Without U1, a bool marshals as a four-byte Win32 BOOL. That would push TypeInfo and
      /// VersionInfo three bytes later.
      /// </summary>
      [MarshalAs(UnmanagedType.U1)]
      public bool          Fixture;
      public UInt32        TypeInfo;
      public CyritiaVersionInfoType  VersionInfo;      
    }
    
    /// <summary>
    /// This returns the state of one LED in Active. CyritiaGetFrontLedsCfmType below returns a
    /// single State byte for the LEDs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetFrontLedCfmType 
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;      
      public byte          Active;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetFrontLedsCfmType 
    {
      CyritiaPrimitiveType Primitive;          
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;      
      public byte          State;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetInputCfmType 
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;      
      public byte          Active;   
    };

    /// <summary>
    /// Unlike most confirms here, Primitive and InstNo are public, so callers can read them. The
    /// three monitor settings follow ErrorCode in order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetInputMonitorCfmType 
    {
      public CyritiaPrimitiveType Primitive;
      public byte              InstNo;
      public CyritiaErrorType       ErrorCode;      
      public CyritiaStateChangeType StateChangeMode;   
      public byte               ActiveLow;       
      public byte          DebounceTime;          
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetInputsCfmType
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;      
      public CyritiaInputMaskType Values;      
    };

    /// <summary>
    /// Has no Size setting: after the header come a four-byte TypeInfo, a two-byte Id and the
    /// version info, with no gaps between them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetInsertInfoCfmType
    {
      public CyritiaPrimitiveType Primitive;      
      public byte              InstNo;
      public CyritiaErrorType       ErrorCode;      
      public UInt32         TypeInfo;
      public UInt16          Id;
      public CyritiaVersionInfoType VersionInfo;
    }

    /// <summary>
    /// As a request, it has no ErrorCode. Insert follows InstNo directly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetInsertInfoReqType
    {
      public CyritiaPrimitiveType Primitive;      
      public byte              InstNo;
      byte                Insert;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetInterruptInputCfmType
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;      
      public byte          Active;         
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetInterruptInputsCfmType
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;      
      public CyritiaInterruptMaskType Values;                 
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetInterruptSenseCfmType
    {
      public CyritiaPrimitiveType Primitive;      
      public byte              InstNo;
      public CyritiaErrorType       ErrorCode;      
      CyritiaInterruptSenseModeType Mode;      
      byte                 Continous;           
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetMagnetCfmType 
    {
      CyritiaPrimitiveType Primitive;          
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;      
      public byte          Active;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetManufacturerInfoCfmType 
    {
      public CyritiaPrimitiveType        Primitive;          
      public byte              InstNo;
      public CyritiaErrorType          ErrorCode;      
      public CyritiaManufacturerInfoType   Info;          
    };

    /// <summary>
    /// Psu is a single byte that follows the instance number in the request.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetManufacturerInfoReqType 
    {
      public CyritiaPrimitiveType  Primitive;              
      public byte               InstNo;
      public byte                  Psu;           
    };

    /// <summary>
    /// The state of a single output is reported as a CyritiaPulseModeType, not as a byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetOutputCfmType
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;      
      public CyritiaPulseModeType    State;      
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetOutputsCfmType 
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;      
      public CyritiaOutputMaskType Values;      
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetProdDateCfmType 
    {
      CyritiaPrimitiveType Primitive;          
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;      
      public CyritiaDateType    ProdDate;          
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetPsuAvgCurrentCfmType
    {
      public CyritiaPrimitiveType Primitive;      
      public byte              InstNo;
      public CyritiaErrorType       ErrorCode;      
      public CyritiaCurrentRangeType Range;          
      /// <summary>
      /// Five 16-bit values follow Range back to back. Here Adc is signed, whereas in
      /// CyritiaGetPsuCurrentCfmType it is unsigned, so the same bits read differently.
      /// </summary>
      public Int16          Current_Set;        
      public Int16           Current;            
      public Int16          Current_Fraction;   
      public Int16           Adc;            
    }

    /// <summary>
    /// SwAvgCount is one byte, so a request can ask for at most 255.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetPsuAvgCurrentReqType
    {
      public CyritiaPrimitiveType Primitive;   
      public byte              InstNo;
      public byte           SwAvgCount;      
    }

    /// <summary>
    /// Shares the field order of the average-current confirm. Because Adc is unsigned here, the raw
    /// bits 0xFFFF read as 65535, whereas the signed field there reads them as -1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CyritiaGetPsuCurrentCfmType
    {
      public CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;      
      CyritiaCurrentRangeType Range;          
      public Int16          Current_Set;        
      public Int16           Current;            
      public Int16          Current_Fraction;   
      public UInt16           Adc;            
    }

    /// <summary>
    /// Returns a single signed 16-bit Current, padded to nine bytes by the Size setting.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetPsuPeakCurrentCfmType
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;      
      public Int16          Current;         
    }

    /// <summary>
    /// Internal is a plain byte that follows the error code.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 9)]
    public struct CyritiaGetPsuSelectionCfmType
    {
      CyritiaPrimitiveType Primitive;      
      byte                 InstNo;
      public CyritiaErrorType      ErrorCode;      
      public byte          Internal;    
    }
}
