/*
 * Gives every report item a fixed position number, one nested enum of the partial ReportController
 * class per instrument layout, plus a small set of error codes. Six base enums (DsInfoCat,
 * DsInfoDigmod, DsInfoSa, DsInfoNa, DsInfoPm, DsInfoRcv) each start at 0 and end with Max, one
 * past their last position. An extension enum continues a base by starting its first member at
 * that base's Max cast to int and counting up by one, so its numbers never overlap the base's.
 * Several extensions of one base start at the same number, so one number names different items in
 * different extensions. The receiver enums chain further: Scan and FixFreq extend DsInfoRcv,
 * FreqScan and ChannelScan extend Scan, and FixChannel extends FixFreq.
 */
using System;
using System.Windows.Forms;

using Report.Code.ModelViewController.Model;
using Report.Code.ModelViewController.View.Forms;

namespace Report.Code.ModelViewController.Controller
{
    internal partial class ReportController
    {
        /// <summary>
        /// Status codes 0 to 5 with explicit values, so each keeps its number if members are
        /// reordered or added; NoError is 0, the default of any ErrorCode field or array element
        /// that is never assigned.
        /// </summary>
        enum ErrorCode
        {
            NoError = 0,
            ConnectError = 1,
            BitmapError = 2,
            InfoError = 3,
            LengthError = 4,
            PasswordError = 5,
        }

        /// <summary>
        /// First base layout, positions 0 to 62 with Max 63. After the two shared positions come
        /// sweep settings (2 to 21), two limit lines with name and result (22 to 27), threshold and
        /// display lines (28 to 33), six markers (34 to 57) and the marker search ranges (58 to
        /// 62).
        /// </summary>
        enum DsInfoCat
        {
            //INSTR/COMMON
            InstrMode = 0,
            /// <summary>
            /// Each of the six base enums puts InstrMode at 0 and UnicodeMeasurementMode at 1, so
            /// an index of 0 or 1 names the same item whichever base enum is applied.
            /// </summary>
            UnicodeMeasurementMode = 1,

            MeasMode                 =  2,
            MeasFormat               =  3,
            XValueRange              =  4,
            CableModel               =  5,
            CenterFreq               =  6,
            Span                     =  7,
            StartFreq                =  8,
            StopFreq                 =  9,
            RBW                      = 10,
            Points                   = 11,
            Suppression              = 12,
            CalState                 = 13,
            TgPower                  = 14,
            RfAtt                    = 15,
            RefLevel                 = 16,
            Range                    = 17,
            CableLoss                = 18,
            BiasTMode                = 19,
            BiasTVoltage             = 20,
            BiasTCurrent             = 21,
            LimitLine1Enabled        = 22,
            LimitLine1Name           = 23,
            LimitLine1Result         = 24,
            LimitLine2Enabled        = 25,
            LimitLine2Name           = 26,
            LimitLine2Result         = 27,
            UpperThresholdLineEnabled= 28,
            UpperThresholdLineValue  = 29,
            LowerThresholdLineEnabled= 30,
            LowerThresholdLineValue  = 31,
            DisplayLineEnabled       = 32,
            DisplayLineValue         = 33,
            /// <summary>
            /// Each marker takes four consecutive positions in the order Enabled, Label, ValueX,
            /// ValueY, so marker m starts at 34 + 4 × (m − 1); marker 6 gives 34 + 20 = 54, and its
            /// ValueY is 57.
            /// </summary>
            Marker1Enabled           = 34,
            Marker1Label             = 35,
            Marker1ValueX            = 36,
            Marker1ValueY            = 37,
            Marker2Enabled           = 38,
            Marker2Label             = 39,
            Marker2ValueX            = 40,
            Marker2ValueY            = 41,
            Marker3Enabled           = 42,
            Marker3Label             = 43,
            Marker3ValueX            = 44,
            Marker3ValueY            = 45,
            Marker4Enabled           = 46,
            Marker4Label             = 47,
            Marker4ValueX            = 48,
            Marker4ValueY            = 49,
            Marker5Enabled           = 50,
            Marker5Label             = 51,
            Marker5ValueX            = 52,
            Marker5ValueY            = 53,
            Marker6Enabled           = 54,
            Marker6Label             = 55,
            Marker6ValueX            = 56,
            Marker6ValueY            = 57,

            /// <summary>
            /// One enable flag covers both search ranges, which follow as start/stop pairs at 59–60
            /// and 61–62.
            /// </summary>
            MarkerSearchRangeEnabled = 58,
            MarkerSearchRange1Start  = 59,
            MarkerSearchRange1Stop   = 60,
            MarkerSearchRange2Start  = 61,
            MarkerSearchRange2Stop   = 62,
            /// <summary>
            /// Max takes 63 implicitly, one more than MarkerSearchRange2Stop, which is also the
            /// count of positions 0 to 62.
            /// </summary>
            Max
        }

                /// <summary>
        /// DS55 DIGMOD
        /// </summary>
        enum DsInfoDigmod
        {
            //INSTR/COMMON
            InstrMode = 0,
            UnicodeMeasurementMode = 1,

            //AUTO FILL
            CenterFreq               =  2,
            RefLevel                 =  3,
            RefOffset                =  4,
            RfAttenuationMode        =  5,
            Att                      =  6,
            PreAmp                   =  7,

            //USER INPUT
            TraceMode                =  8,
            ChannelTable             =  9,
            /// <summary>
            /// ChannelNr at 10 is the last fixed position, so the implicit Max below is 11. Every
            /// DsInfoDigmod extension starts at that 11, so 11 is TrigMode for CDMA2000 and EVDO,
            /// LTE_CHAN_BW for LTE, NrOfTraces for TDSCDMA and WCDMA_POWER_SETTING for WCDMA.
            /// </summary>
            ChannelNr                = 10,


            //MODULATION MEASUREMENT AUTO FILL
            //LTE   = 11-25
            //CDMA2000 = 11-18
            //EVDO = 11-15
            //TDSCDMA = 11-40
            //WCDMA = 11-14
            Max
        }



        /// <summary>
        /// Continues DsInfoDigmod: TrigMode 11 through DIGMOD_SYNC_STATUS 17, then Max 18. Each
        /// member is the previous one plus one, so inserting a member shifts every later value and
        /// Max by one.
        /// </summary>
        enum DsInfoDigmodCdma2000 : int
        {
            /// <summary>
            /// The cast is needed because a member of another enum type cannot serve directly as
            /// this enum's value; it also makes this start move along with any change to
            /// DsInfoDigmod's member count.
            /// </summary>
            TrigMode = (int)DsInfoDigmod.Max,
            CDMA2000_SPREADFACTOR = TrigMode + 1,
            DIGMOD_PNOFFSET = CDMA2000_SPREADFACTOR + 1,
            CDMA2000_CODE_ORDER = DIGMOD_PNOFFSET + 1,
            CDMA2000_POWER_SETTING = CDMA2000_CODE_ORDER + 1,
            Sweep = CDMA2000_POWER_SETTING + 1,
            DIGMOD_SYNC_STATUS = Sweep + 1,
            /// <summary>
            /// Max is written out here rather than left implicit; either form gives 18.
            /// </summary>
            Max = DIGMOD_SYNC_STATUS + 1,
        }

        /// <summary>
        /// TrigMode 11, DIGMOD_PNOFFSET 12, Sweep 13, DIGMOD_SYNC_STATUS 14, Max 15. The names
        /// repeat those of the CDMA2000 enum but the numbers differ after TrigMode; DIGMOD_PNOFFSET
        /// is 13 there and 12 here, so values cannot be swapped between these enums.
        /// </summary>
        enum DsInfoDigmodEvdo : int
        {
            TrigMode = (int)DsInfoDigmod.Max,
            DIGMOD_PNOFFSET = TrigMode + 1,
            Sweep = DIGMOD_PNOFFSET + 1,
            DIGMOD_SYNC_STATUS = Sweep + 1,
            Max = DIGMOD_SYNC_STATUS + 1,
        }

        /// <summary>
        /// Fourteen positions from LTE_CHAN_BW at 11 to LTE_IOT_PRB_INDEX at 24, with Max 25.
        /// </summary>
        enum DsInfoDigmodLte : int
        {
            LTE_CHAN_BW = (int)DsInfoDigmod.Max,
            LTE_CELL = LTE_CHAN_BW + 1,
            LTE_CYCLIC_PREFIX_SETTING = LTE_CELL + 1,
            DIGMOD_ANTENNA = LTE_CYCLIC_PREFIX_SETTING + 1,
            LTE_SUBFRAMES = DIGMOD_ANTENNA + 1,
            LTE_SYNCSIG = LTE_SUBFRAMES + 1,
            Sweep = LTE_SYNCSIG + 1,
            DIGMOD_SYNC_STATUS = Sweep + 1,
            LTE_UP_DOWNLINK = DIGMOD_SYNC_STATUS + 1,
            MeasMode1 = LTE_UP_DOWNLINK + 1,
            /// <summary>
            /// LIMITS_RESULT is 21 here and 40 in the TDSCDMA enum, and DIGMOD_ANTENNA at 14 here
            /// is 12 in the WCDMA enum.
            /// </summary>
            LIMITS_RESULT = MeasMode1 + 1,
            LTE_IOT_DEPLOYMENT = LIMITS_RESULT + 1,
            LTE_IOT_SEQUENCE_INFO = LTE_IOT_DEPLOYMENT + 1,
            LTE_IOT_PRB_INDEX = LTE_IOT_SEQUENCE_INFO + 1,
            Max = LTE_IOT_PRB_INDEX + 1,
        }

        /// <summary>
        /// NrOfTraces sits at 11, then six markers of four positions each for one trace take 12 to
        /// 35, with marker m starting at 12 + 4 × (m − 1). The modulation settings take 36 to 39,
        /// LIMITS_RESULT is 40 and Max is 41.
        /// </summary>
        enum DsInfoDigmodTdscdma : int
        {
                                         //MeasMode1 in SA multiplexing has been omitted here as it has been provided in DS 9.
            NrOfTraces = (int)DsInfoDigmod.Max,
            Trace1Marker1Enabled         = NrOfTraces + 1,
            Trace1Marker1Label           = Trace1Marker1Enabled + 1,
            Trace1Marker1ValueX          = Trace1Marker1Label + 1,
            Trace1Marker1ValueY          = Trace1Marker1ValueX + 1,
            Trace1Marker2Enabled         = Trace1Marker1ValueY + 1,
            Trace1Marker2Label           = Trace1Marker2Enabled + 1,
            Trace1Marker2ValueX          = Trace1Marker2Label + 1,
            Trace1Marker2ValueY          = Trace1Marker2ValueX + 1,
            Trace1Marker3Enabled         = Trace1Marker2ValueY + 1,
            Trace1Marker3Label           = Trace1Marker3Enabled + 1,
            Trace1Marker3ValueX          = Trace1Marker3Label + 1,
            Trace1Marker3ValueY          = Trace1Marker3ValueX + 1,
            Trace1Marker4Enabled         = Trace1Marker3ValueY + 1,
            Trace1Marker4Label           = Trace1Marker4Enabled + 1,
            Trace1Marker4ValueX          = Trace1Marker4Label + 1,
            Trace1Marker4ValueY          = Trace1Marker4ValueX + 1,
            Trace1Marker5Enabled         = Trace1Marker4ValueY + 1,
            Trace1Marker5Label           = Trace1Marker5Enabled + 1,
            Trace1Marker5ValueX          = Trace1Marker5Label + 1,
            Trace1Marker5ValueY          = Trace1Marker5ValueX + 1,
            Trace1Marker6Enabled         = Trace1Marker5ValueY + 1,
            Trace1Marker6Label           = Trace1Marker6Enabled + 1,
            Trace1Marker6ValueX          = Trace1Marker6Label + 1,
            Trace1Marker6ValueY          = Trace1Marker6ValueX + 1,

            //TDSCDMA MODULATION SETTINGS
            TDSCDMA_SWITCH_POINT         = Trace1Marker6ValueY + 1,
            TDSCDMA_SLOT_NUMBER          = TDSCDMA_SWITCH_POINT + 1,
            TDSCDMA_MAX_USERS            = TDSCDMA_SLOT_NUMBER + 1,
            TDSCDMA_SCRAMBLING_CODE      = TDSCDMA_MAX_USERS + 1,
            LIMITS_RESULT           = TDSCDMA_SCRAMBLING_CODE + 1,
            Max      = LIMITS_RESULT +1,                
        }

        /// <summary>
        /// Three positions: WCDMA_POWER_SETTING 11, DIGMOD_ANTENNA 12, WCDMA_SCRAMBLING_CODE 13,
        /// with Max 14.
        /// </summary>
        enum DsInfoDigmodWcdma : int
        {
            WCDMA_POWER_SETTING = (int)DsInfoDigmod.Max,
            DIGMOD_ANTENNA = WCDMA_POWER_SETTING + 1,
            WCDMA_SCRAMBLING_CODE = DIGMOD_ANTENNA + 1,
            Max = WCDMA_SCRAMBLING_CODE + 1, 
        }

        /// <summary>
        /// Base layout for the Sa enums, positions 0 to 92 with Max 93. It holds two traces with a
        /// mode and a detector each (14 to 17), trace count and selection (18, 19), limit,
        /// threshold and display lines (25 to 36), six markers for each of two traces (37 to 84),
        /// search ranges (85 to 89) and a frequency counter marker (90 to 92).
        /// </summary>
        enum DsInfoSa : int
        {
            //INSTR/COMMON
            InstrMode = 0,
            UnicodeMeasurementMode = 1,

            MeasMode          = 2,
            XValueRange       = 3,
            CenterFreq        = 4,
            Span              = 5,
            StartFreq         = 6,
            StopFreq          = 7,
            SweepTime         = 8,
            RBW               = 9,
            VBW               = 10,
            Points            = 11,
            RfInput           = 12,
            RfAtt             = 13,
            TraceMode1        = 14,       // old DMS, New DMS no longer needs it
            TraceDetector1    = 15,       // old DMS, New DMS no longer needs it
            TraceMode2        = 16,
            TraceDetector2    = 17,
            NrOfTraces        = 18,
            SelectedTrace     = 19,
            RefLevel          = 20,
            Range             = 21,
            BiasTMode         = 22,
            BiasTVoltage      = 23,
            BiasTCurrent      = 24,
            LimitLine1Enabled = 25,
            LimitLine1Name    = 26,
            LimitLine1Result  = 27,
            LimitLine2Enabled = 28,
            LimitLine2Name    = 29,
            LimitLine2Result  = 30,
            UpperThresholdLineEnabled = 31,
            UpperThresholdLineValue   = 32,
            LowerThresholdLineEnabled = 33,
            LowerThresholdLineValue   = 34,
            DisplayLineEnabled        = 35,
            DisplayLineValue          = 36,
            /// <summary>
            /// Markers are grouped by trace, six per trace and four positions per marker, so trace
            /// t marker m starts at 37 + 24 × (t − 1) + 4 × (m − 1); trace 2 marker 3 gives 37 + 24
            /// + 8 = 69.
            /// </summary>
            Trace1Marker1Enabled      = 37,
            Trace1Marker1Label        = 38,
            Trace1Marker1ValueX       = 39,
            Trace1Marker1ValueY       = 40,
            Trace1Marker2Enabled      = 41,
            Trace1Marker2Label        = 42,
            Trace1Marker2ValueX       = 43,
            Trace1Marker2ValueY       = 44,
            Trace1Marker3Enabled      = 45,
            Trace1Marker3Label        = 46,
            Trace1Marker3ValueX       = 47,
            Trace1Marker3ValueY       = 48,
            Trace1Marker4Enabled      = 49,
            Trace1Marker4Label        = 50,
            Trace1Marker4ValueX       = 51,
            Trace1Marker4ValueY       = 52,
            Trace1Marker5Enabled      = 53,
            Trace1Marker5Label        = 54,
            Trace1Marker5ValueX       = 55,
            Trace1Marker5ValueY       = 56,
            Trace1Marker6Enabled      = 57,
            Trace1Marker6Label        = 58,
            Trace1Marker6ValueX       = 59,
            Trace1Marker6ValueY       = 60,
            Trace2Marker1Enabled      = 61,
            Trace2Marker1Label        = 62,
            Trace2Marker1ValueX       = 63,
            Trace2Marker1ValueY       = 64,
            Trace2Marker2Enabled      = 65,
            Trace2Marker2Label        = 66,
            Trace2Marker2ValueX       = 67,
            Trace2Marker2ValueY       = 68,
            Trace2Marker3Enabled      = 69,
            Trace2Marker3Label        = 70,
            Trace2Marker3ValueX       = 71,
            Trace2Marker3ValueY       = 72,
            Trace2Marker4Enabled      = 73,
            Trace2Marker4Label        = 74,
            Trace2Marker4ValueX       = 75,
            Trace2Marker4ValueY       = 76,
            Trace2Marker5Enabled      = 77,
            Trace2Marker5Label        = 78,
            Trace2Marker5ValueX       = 79,
            Trace2Marker5ValueY       = 80,
            Trace2Marker6Enabled      = 81,
            Trace2Marker6Label        = 82,
            Trace2Marker6ValueX       = 83,
            Trace2Marker6ValueY       = 84,

            /// <summary>
            /// The search range block follows trace 2 marker 6 ValueY at 84 without a gap.
            /// </summary>
            MarkerSearchRangeEnabled = 85,
            MarkerSearchRange1Start = 86,
            MarkerSearchRange1Stop  = 87,
            MarkerSearchRange2Start = 88,
            MarkerSearchRange2Stop  = 89,    
            /// <summary>
            /// The frequency counter marker takes the last three positions, 90 to 92.
            /// </summary>
            MarkerFreqCountEnabled  = 90,
            MarkerFreqCountLabel    = 91,
            MarkerFreqCountValue    = 92,
            /// <summary>
            /// Max takes 93 implicitly; each Sa extension below casts it to int and starts there,
            /// so a member added above shifts all of them.
            /// </summary>
            Max
        }

        /// <summary>
        /// Starts at 93 with the two channel counts at 93 and 94, then twelve label/power pairs
        /// where pair n starts at 95 + 2 × (n − 1), so pair 12 is 117 and 118.
        /// </summary>
        enum DsInfoSaAclr: int
        {
            //SA Measurement
            NrOfTxChannels =   (int)DsInfoSa.Max,
            NrOfAdjChannels =  NrOfTxChannels +1,    
            AclrLabel1 =       NrOfAdjChannels + 1,      
            AclrPower1 =       AclrLabel1 + 1,
            AclrLabel2 =       AclrPower1 + 1,
            AclrPower2 =       AclrLabel2 + 1,
            AclrLabel3 =       AclrPower2 + 1,
            AclrPower3 =       AclrLabel3 + 1,
            AclrLabel4 =       AclrPower3 + 1,
            AclrPower4 =       AclrLabel4 + 1,
            AclrLabel5 =       AclrPower4 + 1,
            AclrPower5 =       AclrLabel5 + 1,
            AclrLabel6 =       AclrPower5 + 1,
            AclrPower6 =       AclrLabel6 + 1,
            AclrLabel7 =       AclrPower6 + 1,
            AclrPower7 =       AclrLabel7 + 1,
            AclrLabel8 =       AclrPower7 + 1,
            AclrPower8 =       AclrLabel8 + 1,
            AclrLabel9 =       AclrPower8 + 1,
            AclrPower9 =       AclrLabel9 + 1,
            AclrLabel10 =      AclrPower9 + 1,
            AclrPower10 =      AclrLabel10 + 1,
            AclrLabel11 =      AclrPower10 + 1,
            AclrPower11 =      AclrLabel11 + 1,
            AclrLabel12 =      AclrPower11 + 1,
            AclrPower12 =      AclrLabel12 + 1,
            /// <summary>
            /// The total label, total power and pass/fail result follow the twelfth pair at 119,
            /// 120 and 121.
            /// </summary>
            AclrLabelTotal =   AclrPower12 + 1,
            AclrPowerTotal =   AclrLabelTotal + 1,
            AclrTotalPassFailResult =    AclrPowerTotal + 1,

            /// <summary>
            /// Twelve groups of three (label, lower, upper) follow, with group n starting at 122 +
            /// 3 × (n − 1); group 12 covers 155 to 157.
            /// </summary>
            AdjLabel1 =        AclrTotalPassFailResult + 1,
            AdjLower1 =        AdjLabel1 + 1,
            AdjUpper1 =        AdjLower1 + 1,
            AdjLabel2 =        AdjUpper1 + 1,
            AdjLower2 =        AdjLabel2 + 1,
            AdjUpper2 =        AdjLower2 + 1,
            AdjLabel3 =        AdjUpper2 + 1,
            AdjLower3 =        AdjLabel3 + 1,
            AdjUpper3 =        AdjLower3 + 1,
            AdjLabel4 =        AdjUpper3 + 1,
            AdjLower4 =        AdjLabel4 + 1,
            AdjUpper4 =        AdjLower4 + 1,
            AdjLabel5 =        AdjUpper4 + 1,
            AdjLower5 =        AdjLabel5 + 1,
            AdjUpper5 =        AdjLower5 + 1,
            AdjLabel6 =        AdjUpper5 + 1,
            AdjLower6 =        AdjLabel6 + 1,
            AdjUpper6 =        AdjLower6 + 1,
            AdjLabel7 =        AdjUpper6 + 1,
            AdjLower7 =        AdjLabel7 + 1,
            AdjUpper7 =        AdjLower7 + 1,
            AdjLabel8 =        AdjUpper7 + 1,
            AdjLower8 =        AdjLabel8 + 1,
            AdjUpper8 =        AdjLower8 + 1,
            AdjLabel9 =        AdjUpper8 + 1,
            AdjLower9 =        AdjLabel9 + 1,
            AdjUpper9 =        AdjLower9 + 1,
            AdjLabel10 =       AdjUpper9 + 1,
            AdjLower10 =       AdjLabel10 + 1,
            AdjUpper10 =       AdjLower10 + 1,
            AdjLabel11 =       AdjUpper10 + 1,
            AdjLower11 =       AdjLabel11 + 1,
            AdjUpper11 =       AdjLower11 + 1,
            AdjLabel12 =       AdjUpper11 + 1,
            AdjLower12 =       AdjLabel12 + 1,
            AdjUpper12 =       AdjLower12 + 1,
            /// <summary>
            /// Max is 158, one past AdjUpper12.
            /// </summary>
            Max = AdjUpper12 + 1
        }

        /// <summary>
        /// Single-result extensions of DsInfoSa, this one and the carrier-to-interference,
        /// carrier-to-noise, OccupiedBw and TdmaPower enums, each put their one value at 93 and get
        /// Max 94 implicitly, so 93 means a different item in each.
        /// </summary>
        enum DsInfoSaAmModulationDepth: int
        {
            AmModulationDepth = (int)DsInfoSa.Max,
            Max
        };

        enum DsInfoSaCarrierToInterference: int
        {
            CarrierToInterference = (int)DsInfoSa.Max,
            Max
        };

        enum DsInfoSaCarrierToNoise: int
        {
            CarrierToNoise = (int)DsInfoSa.Max,
            Max
        };

        /// <summary>
        /// Label at 93 and power at 94, Max 95.
        /// </summary>
        enum DsInfoSaChannelPower: int
        {
            //SA Measurement
            ChannelPowerLabel = (int)DsInfoSa.Max,
            ChannelPower =      ChannelPowerLabel + 1,
            Max =               ChannelPower + 1
        }

        /// <summary>
        /// HarmonicDistortionPower 93 and HarmonicDistortionPercentage 94, Max 95: the same two
        /// numbers as the channel power label and value above.
        /// </summary>
        enum DsInfoSaHarmonicDistortion: int
        {
            HarmonicDistortionPower = (int)DsInfoSa.Max,
            HarmonicDistortionPercentage = HarmonicDistortionPower + 1,
            Max = HarmonicDistortionPercentage + 1
        };


        enum DsInfoSaOccupiedBw: int
        {
            OccupiedBw = (int)DsInfoSa.Max,
            Max
        };

        /// <summary>
        /// The first three members are written as offsets from DsInfoSa.Max, giving 93, 94 and 95,
        /// while the rest chain from SemTotalPassFailResult; both styles yield consecutive numbers
        /// with no gap.
        /// </summary>
        enum DsInfoSaSem: int
        {
            SemTxPower = (int)DsInfoSa.Max,
            SemTxBw = (int)DsInfoSa.Max + 1,
            SemTotalPassFailResult = (int)DsInfoSa.Max + 2,
            /// <summary>
            /// Twenty ranges of eight positions each (RangeLow, RangeUp, Rbw, Frequency, PowerAbs,
            /// PowerRel, Limit, LimitResult) follow, with range n starting at 96 + 8 × (n − 1);
            /// range 20 starts at 96 + 152 = 248 and its LimitResult is 255.
            /// </summary>
            RangeLow1 = SemTotalPassFailResult + 1,
            RangeUp1 = RangeLow1 + 1,
            Rbw1 = RangeUp1 + 1,
            Frequency1 = Rbw1 + 1,
            PowerAbs1 = Frequency1 + 1,
            PowerRel1 = PowerAbs1 + 1,
            Limit1 = PowerRel1 + 1,
            LimitResult1 = Limit1 + 1,
            RangeLow2 = LimitResult1 + 1,
            RangeUp2 = RangeLow2 + 1,
            Rbw2 = RangeUp2 + 1,
            Frequency2 = Rbw2 + 1,
            PowerAbs2 = Frequency2 + 1,
            PowerRel2 = PowerAbs2 + 1,
            Limit2 = PowerRel2 + 1,
            LimitResult2 = Limit2 + 1,
            RangeLow3 = LimitResult2 + 1,
            RangeUp3 = RangeLow3 + 1,
            Rbw3 = RangeUp3 + 1,
            Frequency3 = Rbw3 + 1,
            PowerAbs3 = Frequency3 + 1,
            PowerRel3 = PowerAbs3 + 1,
            Limit3 = PowerRel3 + 1,
            LimitResult3 = Limit3 + 1,
            RangeLow4 = LimitResult3 + 1,
            RangeUp4 = RangeLow4 + 1,
            Rbw4 = RangeUp4 + 1,
            Frequency4 = Rbw4 + 1,
            PowerAbs4 = Frequency4 + 1,
            PowerRel4 = PowerAbs4 + 1,
            Limit4 = PowerRel4 + 1,
            LimitResult4 = Limit4 + 1,
            RangeLow5 = LimitResult4 + 1,
            RangeUp5 = RangeLow5 + 1,
            Rbw5 = RangeUp5 + 1,
            Frequency5 = Rbw5 + 1,
            PowerAbs5 = Frequency5 + 1,
            PowerRel5 = PowerAbs5 + 1,
            Limit5 = PowerRel5 + 1,
            LimitResult5 = Limit5 + 1,
            RangeLow6 = LimitResult5 + 1,
            RangeUp6 = RangeLow6 + 1,
            Rbw6 = RangeUp6 + 1,
            Frequency6 = Rbw6 + 1,
            PowerAbs6 = Frequency6 + 1,
            PowerRel6 = PowerAbs6 + 1,
            Limit6 = PowerRel6 + 1,
            LimitResult6 = Limit6 + 1,
            RangeLow7 = LimitResult6 + 1,
            RangeUp7 = RangeLow7 + 1,
            Rbw7 = RangeUp7 + 1,
            Frequency7 = Rbw7 + 1,
            PowerAbs7 = Frequency7 + 1,
            PowerRel7 = PowerAbs7 + 1,
            Limit7 = PowerRel7 + 1,
            LimitResult7 = Limit7 + 1,
            RangeLow8 = LimitResult7 + 1,
            RangeUp8 = RangeLow8 + 1,
            Rbw8 = RangeUp8 + 1,
            Frequency8 = Rbw8 + 1,
            PowerAbs8 = Frequency8 + 1,
            PowerRel8 = PowerAbs8 + 1,
            Limit8 = PowerRel8 + 1,
            LimitResult8 = Limit8 + 1,
            RangeLow9 = LimitResult8 + 1,
            RangeUp9 = RangeLow9 + 1,
            Rbw9 = RangeUp9 + 1,
            Frequency9 = Rbw9 + 1,
            PowerAbs9 = Frequency9 + 1,
            PowerRel9 = PowerAbs9 + 1,
            Limit9 = PowerRel9 + 1,
            LimitResult9 = Limit9 + 1,
            RangeLow10 = LimitResult9 + 1,
            RangeUp10 = RangeLow10 + 1,
            Rbw10 = RangeUp10 + 1,
            Frequency10 = Rbw10 + 1,
            PowerAbs10 = Frequency10 + 1,
            PowerRel10 = PowerAbs10 + 1,
            Limit10 = PowerRel10 + 1,
            LimitResult10 = Limit10 + 1,
            RangeLow11 = LimitResult10 + 1,
            RangeUp11 = RangeLow11 + 1,
            Rbw11 = RangeUp11 + 1,
            Frequency11 = Rbw11 + 1,
            PowerAbs11 = Frequency11 + 1,
            PowerRel11 = PowerAbs11 + 1,
            Limit11 = PowerRel11 + 1,
            LimitResult11 = Limit11 + 1,
            RangeLow12 = LimitResult11 + 1,
            RangeUp12 = RangeLow12 + 1,
            Rbw12 = RangeUp12 + 1,
            Frequency12 = Rbw12 + 1,
            PowerAbs12 = Frequency12 + 1,
            PowerRel12 = PowerAbs12 + 1,
            Limit12 = PowerRel12 + 1,
            LimitResult12 = Limit12 + 1,
            RangeLow13 = LimitResult12 + 1,
            RangeUp13 = RangeLow13 + 1,
            Rbw13 = RangeUp13 + 1,
            Frequency13 = Rbw13 + 1,
            PowerAbs13 = Frequency13 + 1,
            PowerRel13 = PowerAbs13 + 1,
            Limit13 = PowerRel13 + 1,
            LimitResult13 = Limit13 + 1,
            RangeLow14 = LimitResult13 + 1,
            RangeUp14 = RangeLow14 + 1,
            Rbw14 = RangeUp14 + 1,
            Frequency14 = Rbw14 + 1,
            PowerAbs14 = Frequency14 + 1,
            PowerRel14 = PowerAbs14 + 1,
            Limit14 = PowerRel14 + 1,
            LimitResult14 = Limit14 + 1,
            RangeLow15 = LimitResult14 + 1,
            RangeUp15 = RangeLow15 + 1,
            Rbw15 = RangeUp15 + 1,
            Frequency15 = Rbw15 + 1,
            PowerAbs15 = Frequency15 + 1,
            PowerRel15 = PowerAbs15 + 1,
            Limit15 = PowerRel15 + 1,
            LimitResult15 = Limit15 + 1,
            RangeLow16 = LimitResult15 + 1,
            RangeUp16 = RangeLow16 + 1,
            Rbw16 = RangeUp16 + 1,
            Frequency16 = Rbw16 + 1,
            PowerAbs16 = Frequency16 + 1,
            PowerRel16 = PowerAbs16 + 1,
            Limit16 = PowerRel16 + 1,
            LimitResult16 = Limit16 + 1,
            RangeLow17 = LimitResult16 + 1,
            RangeUp17 = RangeLow17 + 1,
            Rbw17 = RangeUp17 + 1,
            Frequency17 = Rbw17 + 1,
            PowerAbs17 = Frequency17 + 1,
            PowerRel17 = PowerAbs17 + 1,
            Limit17 = PowerRel17 + 1,
            LimitResult17 = Limit17 + 1,
            RangeLow18 = LimitResult17 + 1,
            RangeUp18 = RangeLow18 + 1,
            Rbw18 = RangeUp18 + 1,
            Frequency18 = Rbw18 + 1,
            PowerAbs18 = Frequency18 + 1,
            PowerRel18 = PowerAbs18 + 1,
            Limit18 = PowerRel18 + 1,
            LimitResult18 = Limit18 + 1,
            RangeLow19 = LimitResult18 + 1,
            RangeUp19 = RangeLow19 + 1,
            Rbw19 = RangeUp19 + 1,
            Frequency19 = Rbw19 + 1,
            PowerAbs19 = Frequency19 + 1,
            PowerRel19 = PowerAbs19 + 1,
            Limit19 = PowerRel19 + 1,
            LimitResult19 = Limit19 + 1,
            RangeLow20 = LimitResult19 + 1,
            RangeUp20 = RangeLow20 + 1,
            Rbw20 = RangeUp20 + 1,
            Frequency20 = Rbw20 + 1,
            PowerAbs20 = Frequency20 + 1,
            PowerRel20 = PowerAbs20 + 1,
            Limit20 = PowerRel20 + 1,
            LimitResult20 = Limit20 + 1,
            /// <summary>
            /// Max is 256, one past LimitResult20 and the highest Max in this file.
            /// </summary>
            Max = LimitResult20 + 1
        }

        /// <summary>
        /// Four ranges of five positions (RangeLow, RangeUp, Rbw, Frequency, Power) start right at
        /// 93, so range n starts at 93 + 5 × (n − 1); range 4 takes 108 to 112 and Max is 113.
        /// RangeLow1 is 93 here but 96 in DsInfoSaSem, so same-named members of the two enums
        /// differ.
        /// </summary>
        enum DsInfoSaSpurEm : int
        {
            RangeLow1 = (int)DsInfoSa.Max,
            RangeUp1 = RangeLow1 + 1,
            Rbw1 = RangeUp1 + 1,
            Frequency1 = Rbw1 + 1,
            Power1 = Frequency1 + 1,
            RangeLow2 = Power1 + 1,
            RangeUp2 = RangeLow2 + 1,
            Rbw2 = RangeUp2 + 1,
            Frequency2 = Rbw2 + 1,
            Power2 = Frequency2 + 1,
            RangeLow3 = Power2 + 1,
            RangeUp3 = RangeLow3 + 1,
            Rbw3 = RangeUp3 + 1,
            Frequency3 = Rbw3 + 1,
            Power3 = Frequency3 + 1,
            RangeLow4 = Power3 + 1,
            RangeUp4 = RangeLow4 + 1,
            Rbw4 = RangeUp4 + 1,
            Frequency4 = Rbw4 + 1,
            Power4 = Frequency4 + 1,
            Max = Power4 + 1
        }

        enum DsInfoSaTdmaPower: int
        {
            TdmaPower = (int)DsInfoSa.Max,
            Max
        };

        /// <summary>
        /// Base layout with up to four traces, positions 0 to 174 and Max 175. It has two
        /// measurement modes, reference level, range, format and cable loss for two traces (19 to
        /// 26), limit and threshold blocks for four traces (30 to 69), display lines for only two
        /// traces (70 to 73), six markers for each of four traces (74 to 169) and search ranges
        /// (170 to 174).
        /// </summary>
        enum DsInfoNa : int
        {
            //INSTR/COMMON
            InstrMode = 0,
            UnicodeMeasurementMode = 1,

            MeasMode1              =  2,
            MeasMode2              =  3,
            XValueRange            =  4,
            CableModel             =  5,
            CenterFreq             =  6,
            Span                   =  7,
            StartFreq              =  8,
            StopFreq               =  9,
            SweepTime              = 10,
            RBW                    = 11,
            Points                 = 12,
            Suppression            = 13,
            TgPower                = 14,
            RfAtt                  = 15,
            /// <summary>
            /// CalState is 16 here but 13 in DsInfoCat, so same-named members of different base
            /// enums do not share numbers.
            /// </summary>
            CalState               = 16,
            NrOfTraces             = 17,
            SelectedTrace          = 18,
            /// <summary>
            /// Trace 1 takes 19 to 22 and trace 2 repeats the same four items at 23 to 26, in the
            /// order RefLevel, Range, MeasFormat, CableLoss.
            /// </summary>
            RefLevel1              = 19,
            Range1                 = 20,
            MeasFormat1            = 21,
            CableLoss1             = 22,
            RefLevel2              = 23,
            Range2                 = 24,
            MeasFormat2            = 25,
            CableLoss2             = 26,
            BiasTMode              = 27,
            BiasTVoltage           = 28,
            BiasTCurrent           = 29,
            /// <summary>
            /// Each trace's limit and threshold block is ten positions in the same order, so trace
            /// t starts at 30 + 10 × (t − 1); trace 3 runs from 50 to 59.
            /// </summary>
            LimitLine1Trace1Enabled            = 30,
            LimitLine1Trace1Name               = 31,
            LimitLine1Trace1Result             = 32,
            LimitLine2Trace1Enabled            = 33,
            LimitLine2Trace1Name               = 34,
            LimitLine2Trace1Result             = 35,
            UpperThresholdLineTrace1Enabled    = 36,
            UpperThresholdLineTrace1Value      = 37,
            LowerThresholdLineTrace1Enabled    = 38,
            LowerThresholdLineTrace1Value      = 39,
            LimitLine1Trace2Enabled            = 40,       
            LimitLine1Trace2Name               = 41,
            LimitLine1Trace2Result             = 42,
            LimitLine2Trace2Enabled            = 43,
            LimitLine2Trace2Name               = 44,
            LimitLine2Trace2Result             = 45,
            UpperThresholdLineTrace2Enabled    = 46,
            UpperThresholdLineTrace2Value      = 47,
            LowerThresholdLineTrace2Enabled    = 48,
            LowerThresholdLineTrace2Value      = 49,
            LimitLine1Trace3Enabled            = 50,
            LimitLine1Trace3Name               = 51,
            LimitLine1Trace3Result             = 52,
            LimitLine2Trace3Enabled            = 53,
            LimitLine2Trace3Name               = 54,
            LimitLine2Trace3Result             = 55,
            UpperThresholdLineTrace3Enabled    = 56,
            UpperThresholdLineTrace3Value      = 57,
            LowerThresholdLineTrace3Enabled    = 58,
            LowerThresholdLineTrace3Value      = 59,
            LimitLine1Trace4Enabled            = 60,
            LimitLine1Trace4Name               = 61,
            LimitLine1Trace4Result             = 62,
            LimitLine2Trace4Enabled            = 63,
            LimitLine2Trace4Name               = 64,
            LimitLine2Trace4Result             = 65,
            UpperThresholdLineTrace4Enabled    = 66,
            UpperThresholdLineTrace4Value      = 67,
            LowerThresholdLineTrace4Enabled    = 68,
            LowerThresholdLineTrace4Value      = 69,
            DisplayLineTrace1Enabled           = 70,
            DisplayLineTrace1Value             = 71,
            DisplayLineTrace2Enabled           = 72,
            DisplayLineTrace2Value             = 73,
            /// <summary>
            /// Same marker pattern as DsInfoSa from another start: trace t marker m begins at 74 +
            /// 24 × (t − 1) + 4 × (m − 1), so trace 4 marker 6 gives 74 + 72 + 20 = 166, with its
            /// ValueY at 169.
            /// </summary>
            Trace1Marker1Enabled               = 74,
            Trace1Marker1Label                 = 75,
            Trace1Marker1ValueX                = 76,
            Trace1Marker1ValueY                = 77,
            Trace1Marker2Enabled               = 78,
            Trace1Marker2Label                 = 79,
            Trace1Marker2ValueX                = 80,
            Trace1Marker2ValueY                = 81,
            Trace1Marker3Enabled               = 82,
            Trace1Marker3Label                 = 83,
            Trace1Marker3ValueX                = 84,
            Trace1Marker3ValueY                = 85,
            Trace1Marker4Enabled               = 86,
            Trace1Marker4Label                 = 87,
            Trace1Marker4ValueX                = 88,
            Trace1Marker4ValueY                = 89,
            Trace1Marker5Enabled               = 90,
            Trace1Marker5Label                 = 91,
            Trace1Marker5ValueX                = 92,
            Trace1Marker5ValueY                = 93,
            Trace1Marker6Enabled               = 94,
            Trace1Marker6Label                 = 95,
            Trace1Marker6ValueX                = 96,
            Trace1Marker6ValueY                = 97,
            Trace2Marker1Enabled               = 98,
            Trace2Marker1Label                 = 99,
            Trace2Marker1ValueX                =100,
            Trace2Marker1ValueY                =101,
            Trace2Marker2Enabled               =102,
            Trace2Marker2Label                 =103,
            Trace2Marker2ValueX                =104,
            Trace2Marker2ValueY                =105,
            Trace2Marker3Enabled               =106,
            Trace2Marker3Label                 =107,
            Trace2Marker3ValueX                =108,
            Trace2Marker3ValueY                =109,
            Trace2Marker4Enabled               =110,
            Trace2Marker4Label                 =111,
            Trace2Marker4ValueX                =112,
            Trace2Marker4ValueY                =113,
            Trace2Marker5Enabled               =114,
            Trace2Marker5Label                 =115,
            Trace2Marker5ValueX                =116,
            Trace2Marker5ValueY                =117,
            Trace2Marker6Enabled               =118,
            Trace2Marker6Label                 =119,
            Trace2Marker6ValueX                =120,
            Trace2Marker6ValueY                =121,
            Trace3Marker1Enabled               =122,
            Trace3Marker1Label                 =123,
            Trace3Marker1ValueX                =124,
            Trace3Marker1ValueY                =125,
            Trace3Marker2Enabled               =126,
            Trace3Marker2Label                 =127,
            Trace3Marker2ValueX                =128,
            Trace3Marker2ValueY                =129,
            Trace3Marker3Enabled               =130,
            Trace3Marker3Label                 =131,
            Trace3Marker3ValueX                =132,
            Trace3Marker3ValueY                =133,
            Trace3Marker4Enabled               =134,
            Trace3Marker4Label                 =135,
            Trace3Marker4ValueX                =136,
            Trace3Marker4ValueY                =137,
            Trace3Marker5Enabled               =138,
            Trace3Marker5Label                 =139,
            Trace3Marker5ValueX                =140,
            Trace3Marker5ValueY                =141,
            Trace3Marker6Enabled               =142,
            Trace3Marker6Label                 =143,
            Trace3Marker6ValueX                =144,
            Trace3Marker6ValueY                =145,
            Trace4Marker1Enabled               =146,
            Trace4Marker1Label                 =147,
            Trace4Marker1ValueX                =148,
            Trace4Marker1ValueY                =149,
            Trace4Marker2Enabled               =150,
            Trace4Marker2Label                 =151,
            Trace4Marker2ValueX                =152,
            Trace4Marker2ValueY                =153,
            Trace4Marker3Enabled               =154,
            Trace4Marker3Label                 =155,
            Trace4Marker3ValueX                =156,
            Trace4Marker3ValueY                =157,
            Trace4Marker4Enabled               =158,
            Trace4Marker4Label                 =159,
            Trace4Marker4ValueX                =160,
            Trace4Marker4ValueY                =161,
            Trace4Marker5Enabled               =162,
            Trace4Marker5Label                 =163,
            Trace4Marker5ValueX                =164,
            Trace4Marker5ValueY                =165,
            Trace4Marker6Enabled               =166,
            Trace4Marker6Label                 =167,
            Trace4Marker6ValueX                =168,
            Trace4Marker6ValueY                =169,

            /// <summary>
            /// The search range block starts at 170, right after the last marker position 169, and
            /// Max takes 175 implicitly.
            /// </summary>
            MarkerSearchRangeEnabled = 170,
            MarkerSearchRange1Start =  171,
            MarkerSearchRange1Stop  =  172,
            MarkerSearchRange2Start =  173,
            MarkerSearchRange2Stop  =  174,
            Max
        }

        /// <summary>
        /// Shortest base layout, positions 0 to 13, with Max written out as 14, the same value the
        /// implicit rule would give.
        /// </summary>
        enum DsInfoPm : int
        {
            //INSTR/COMMON
            InstrMode = 0,
            UnicodeMeasurementMode = 1,

            PowerMeterModel             = 2,
            PowerMeterFrequency         = 3,
            LimitLine1Enabled           = 4,
            LimitLine1Name              = 5,
            LimitLine1Result            = 6,
            LimitLine2Enabled           = 7,
            LimitLine2Name              = 8,
            LimitLine2Result            = 9,
            UpperThresholdLineEnabled   = 10,
            UpperThresholdLineValue     = 11,
            LowerThresholdLineEnabled   = 12,
            LowerThresholdLineValue     = 13,
            Max = 14
        }

        /// <summary>
        /// Base layout for the Rcv enums, positions 0 to 18: measurement, bandwidth, trace and
        /// input settings, then reference level, range and bias settings.
        /// </summary>
        enum DsInfoRcv : int
        {
            //INSTR/COMMON
            InstrMode = 0,
            UnicodeMeasurementMode = 1,

            MeasMode                   =  2,
            XValueRange                =  3,
            MTime                      =  4,
            RBW                        =  5,
            CISPRBWEnabled             =  6,
            CISPRBW                    =  7,
            Points                     =  8,
            RfInput                    =  9,
            RfAtt                      = 10,
            TraceMode                  = 11,
            TraceDetector              = 12,
            NrOfTraces                 = 13,

            RefLevel                   = 14,
            Range                      = 15,
            BiasTMode                  = 16,
            BiasTVoltage               = 17,
            BiasTCurrent               = 18,
            /// <summary>
            /// Max is 19, the start of both DsInfoRcvScan and DsInfoRcvFixFreq, so those two reuse
            /// the same numbers from 19 on.
            /// </summary>
            Max                        = 19,

        }

        /// <summary>
        /// Adds one position after DsInfoRcvScan: ScanStep 63, Max 64. DsInfoRcvScan is declared
        /// further down, which C# allows because enum constants resolve regardless of declaration
        /// order as long as they do not refer to each other in a cycle.
        /// </summary>
        enum DsInfoRcvFreqScan : int
        {
            ScanStep = (int)DsInfoRcvScan.Max,      // special for Freq-Scan
            Max     = ScanStep + 1,
        }

        /// <summary>
        /// Builds on DsInfoRcvFixFreq rather than directly on DsInfoRcv: ChannelTable 21, Channel
        /// 22, Max 23. ChannelTable in DsInfoRcvChannelScan is 63 instead.
        /// </summary>
        enum DsInfoRcvFixChannel : int
        {
            ChannelTable = (int)DsInfoRcvFixFreq.Max,   // only Channel-Scan, Fixed-Channel
            Channel      = ChannelTable + 1,

            Max          = Channel + 1,
        }

        /// <summary>
        /// FixedFrequency 19 and FixedPowerLevel 20, Max 21; these share 19 and 20 with StartFreq
        /// and StopFreq of DsInfoRcvScan.
        /// </summary>
        enum DsInfoRcvFixFreq : int
        {

            FixedFrequency   = (int)DsInfoRcv.Max,     // only Fixed-Frequency and
            FixedPowerLevel  = FixedFrequency + 1,//           Fixed-Channel

            Max              = FixedPowerLevel + 1,
        }

        /// <summary>
        /// Starts at 19: start and stop frequency and trace style (19 to 21), limit, threshold and
        /// display lines (22 to 33), six markers from 34 with marker m at 34 + 4 × (m − 1), and
        /// search ranges 58 to 62, so Max is 63. From LimitLine1Enabled on, each member has the
        /// same number as the same-named member of DsInfoCat.
        /// </summary>
        enum DsInfoRcvScan : int
        {
            //SCAN & CHANNEL SCAN
            StartFreq                = (int)DsInfoRcv.Max,       // Scan
            StopFreq                 = StartFreq + 1,
            TraceStyle               = StopFreq + 1,
            LimitLine1Enabled        = TraceStyle + 1,
            LimitLine1Name           = LimitLine1Enabled + 1,
            LimitLine1Result         = LimitLine1Name + 1,
            LimitLine2Enabled        = LimitLine1Result + 1,
            LimitLine2Name           = LimitLine2Enabled + 1,
            LimitLine2Result         = LimitLine2Name + 1,
            UpperThresholdLineEnabled= LimitLine2Result + 1,
            UpperThresholdLineValue  = UpperThresholdLineEnabled + 1,
            LowerThresholdLineEnabled= UpperThresholdLineValue + 1,
            LowerThresholdLineValue  = LowerThresholdLineEnabled + 1,
            DisplayLineEnabled       = LowerThresholdLineValue + 1,
            DisplayLineValue         = DisplayLineEnabled + 1,
            Marker1Enabled           = DisplayLineValue + 1,
            Marker1Label             = Marker1Enabled + 1,
            Marker1ValueX            = Marker1Label + 1,
            Marker1ValueY            = Marker1ValueX + 1,
            Marker2Enabled           = Marker1ValueY + 1,
            Marker2Label             = Marker2Enabled + 1,
            Marker2ValueX            = Marker2Label + 1,
            Marker2ValueY            = Marker2ValueX + 1,
            Marker3Enabled           = Marker2ValueY + 1,
            Marker3Label             = Marker3Enabled + 1,
            Marker3ValueX            = Marker3Label + 1,
            Marker3ValueY            = Marker3ValueX + 1,
            Marker4Enabled           = Marker3ValueY + 1,
            Marker4Label             = Marker4Enabled + 1,
            Marker4ValueX            = Marker4Label + 1,
            Marker4ValueY            = Marker4ValueX + 1,
            Marker5Enabled           = Marker4ValueY + 1,
            Marker5Label             = Marker5Enabled + 1,
            Marker5ValueX            = Marker5Label + 1,
            Marker5ValueY            = Marker5ValueX + 1,
            Marker6Enabled           = Marker5ValueY + 1,
            Marker6Label             = Marker6Enabled + 1,
            Marker6ValueX            = Marker6Label + 1,
            Marker6ValueY            = Marker6ValueX + 1,

            MarkerSearchRangeEnabled = Marker6ValueY + 1,
            MarkerSearchRange1Start  = MarkerSearchRangeEnabled + 1,
            MarkerSearchRange1Stop   = MarkerSearchRange1Start + 1,
            MarkerSearchRange2Start  = MarkerSearchRange1Stop + 1,
            MarkerSearchRange2Stop   = MarkerSearchRange2Start + 1,
            Max = MarkerSearchRange2Stop + 1
        };

        /// <summary>
        /// ChannelTable 63 and Max 64: the same single position after DsInfoRcvScan that
        /// DsInfoRcvFreqScan uses for ScanStep.
        /// </summary>
        enum DsInfoRcvChannelScan : int
        {
            //CHANNEL SCAN
            ChannelTable = (int)DsInfoRcvScan.Max,         // only Channel-Scan
            Max          = ChannelTable + 1,
        }
    }
}
