using System;

namespace NationalInstruments.RFmx.GsmMX
{
    /// <summary>Specifies whether to enable automatic detection of the Tsc. </summary>
    public enum RFmxGsmMXAutoTscDetectionEnabled
    {
        /// <summary>Specifies that automatic Tsc detection is disabled. The Modulation Accuracy measurement uses the Tsc set in RFmxGsmMX.ConfigureTsc.</summary>
        False = 0,
        /// <summary>Specifies that automatic Tsc detection is enabled. The Modulation Accuracy measurement automatically detects the Tsc.</summary>
        True = 1,
    }

    /// <summary>Specifies the GSM band.</summary>
    public enum RFmxGsmMXBand
    {
        /// <summary>Specifies that the band is PGSM. The downlink band is 935 MHz to 960 MHz. The uplink band is 890 MHz to 915 MHz.</summary>
        Pgsm = 0,
        /// <summary>Specifies that the band is EGSM. The downlink band is 925 MHz to 960 MHz. The uplink band is 880 MHz to 915 MHz.</summary>
        Egsm = 1,
        /// <summary>Specifies that the band is RGSM. The downlink band is 921 MHz to 960 MHz. The uplink band is 876 MHz to 915 MHz.</summary>
        Rgsm = 2,
        /// <summary>Specifies that the band is DCS 1800. The downlink band is 1805 MHz to 1880 MHz. The uplink band is 1710 MHz to 1785 MHz.</summary>
        Dcs1800 = 3,
        /// <summary>Specifies that the band is PCS 1900. The downlink band is 1930 MHz to 1990 MHz. The uplink band is 1850 MHz to 1910 MHz.</summary>
        Pcs1900 = 4,
        /// <summary>Specifies that the band is GSM 450. The downlink band is 460 MHz to 470 MHz. The uplink band is 450 MHz to 460 MHz.</summary>
        Gsm450 = 5,
        /// <summary>Specifies that the band is GSM 480. The downlink band is 489 MHz to 499 MHz. The uplink band is 479 MHz to 489 MHz.</summary>
        Gsm480 = 6,
        /// <summary>Specifies that the band is GSM 850. The downlink band is 869 MHz to 894 MHz. The uplink band is 824 MHz to 849 MHz.</summary>
        Gsm850 = 7,
        /// <summary>Specifies that the band is GSM 750. The downlink band is 747 MHz to 762 MHz. The uplink band is 777 MHz to 792 MHz.</summary>
        Gsm750 = 8,
        /// <summary>Specifies that the band is T_GSM 810. The downlink band is 806 MHz to 821 MHz. The uplink band is 851 MHz to 866 MHz.</summary>
        Tgsm810 = 9,
    }

    /// <summary>Specifies whether to enable synchronization of the input signal based on Burst Synchronization Type.</summary>
    public enum RFmxGsmMXBurstSynchronizationType
    {
        /// <summary>Specifies that the input signal is synchronized based on the training sequence code. When Burst Synchronization Type is set to Tsc, the specified Modulation Accuracy measurement synchronizes the input signal to identify the location of the synchronization word.</summary>
        Tsc = 0,
        /// <summary>Specifies that the input signal is synchronized based on the amplitude envelope.</summary>
        Amplitude = 1,
        /// <summary>Specifies that the input signal is not synchroized.</summary>
        None = 2,
    }

    /// <summary>Specifies the burst type expected in the input signal.</summary>
    public enum RFmxGsmMXBurstType
    {
        /// <summary>Specifies that the input signal is a normal burst.</summary>
        NB = 0,
        /// <summary>Specifies that the input signal is a higher symbol burst.</summary>
        HB = 1,
        /// <summary>Specifies that the input signal is an access burst.</summary>
        AB = 2,
    }

    /// <summary>Specifies constants used in RFmx. </summary>
    public static class RFmxGsmMXConstants
    {
        #region constants
        /// <summary>PFI 0.</summary>
        public const string Pfi0 = "PFI0";
        /// <summary>PFI 1.</summary>
        public const string Pfi1 = "PFI1";
        /// <summary>PXI trigger line 0.</summary>
        public const string PxiTriggerLine0 = "PXI_Trig0";
        /// <summary>PXI trigger line 1.</summary>
        public const string PxiTriggerLine1 = "PXI_Trig1";
        /// <summary>PXI trigger line 2.</summary>
        public const string PxiTriggerLine2 = "PXI_Trig2";
        /// <summary>PXI trigger line 3.</summary>
        public const string PxiTriggerLine3 = "PXI_Trig3";
        /// <summary>PXI trigger line 4.</summary>
        public const string PxiTriggerLine4 = "PXI_Trig4";
        /// <summary>PXI trigger line 5.</summary>
        public const string PxiTriggerLine5 = "PXI_Trig5";
        /// <summary>PXI trigger line 6.</summary>
        public const string PxiTriggerLine6 = "PXI_Trig6";
        /// <summary>PXI trigger line 7.</summary>
        public const string PxiTriggerLine7 = "PXI_Trig7";
        /// <summary>PXI star line.</summary>
        public const string PxiStarLine = "PXI_STAR";
        /// <summary>PXIe DStar B line.</summary>
        public const string PxieDStarBLine = "PXIe_DStarB";
        /// <summary>Timer Event.</summary>
        public const string TimerEvent = "TimerEvent";
        #endregion
    }

    /// <summary>Specifies the active slope of the digital edge trigger.</summary>
    public enum RFmxGsmMXDigitalEdgeTriggerEdge
    {
        /// <summary>Specifies that the trigger asserts on the rising edge of the digital signal.</summary>
        Rising = 0,
        /// <summary>Specifies that the trigger asserts on the falling edge of the digital signal.</summary>
        Falling = 1,
    }

    /// <summary>Specifies the filter width to demodulate the input signal if <b>Property.BurstType</b> is set to HB .</summary>
    public enum RFmxGsmMXHBFilterWidth
    {
        /// <summary>Specifies that the narrow HB filter is applied. The narrow HB filter is optimal for noise measurements.</summary>
        Narrow = 0,
        /// <summary>Specifies that the wide HB filter is applied. The wide HB filter reduces some intersymbol interference.</summary>
        Wide = 1,
    }

    /// <summary>Specifies whether <b>Property.IQPowerEdgeTriggerLevel</b> is relative to the reference level.</summary>
    public enum RFmxGsmMXIQPowerEdgeTriggerLevelType
    {
        /// <summary>Indicates that RFmx internally adds <b>Property.IQPowerEdgeTriggerLevel</b> and <b>Property.ReferenceLevel</b> to obtain the effective level that triggers acquisition.</summary>
        Relative = 0,
        /// <summary>Indicates that the value of <b>Property.IQPowerEdgeTriggerLevel</b> is used as the trigger level.</summary>
        Absolute = 1,
    }

    /// <summary>Specifies the slope of the rising or falling edge of the I/Q waveform power to trigger on.</summary>
    public enum RFmxGsmMXIQPowerEdgeTriggerSlope
    {
        /// <summary>Specifies that the trigger asserts on the rising edge of an IQ signal.</summary>
        Rising = 0,
        /// <summary>Specifies that the trigger asserts on the falling edge of an IQ signal.</summary>
        Falling = 1,
    }

    /// <summary>Specifies whether to enable limited update configuration for the specified list of measurements. The measurements configured using <b>Property.MeasurementTypes</b> are reconfigured based on the immutable properties selected.</summary>
    public enum RFmxGsmMXLimitedConfigurationChange
    {
        /// <summary>Specifies that any configuration change in the specified list of measurements will result in reconfiguring all the signal level properties.</summary>
        Disabled = 0,
        /// <summary>Specifies that none of the immutable properties are selected for limited configuration change.</summary>
        NoChange = 1,
        /// <summary>Specifies that if any configuration in the specified list of measurements results in a change to the immutable property <b>Property.Frequency</b>, only component carrier level properties sensitive to frequency are reconfigured.</summary>
        Frequency = 2,
        /// <summary>Specifies that if any configuration in the specified list of measurements results in a change to the immutable property <b>Property.ReferenceLevel</b>, only component carrier or subblock level properties sensitive to reference level are reconfigured.</summary>
        ReferenceLevel = 3,
        /// <summary>Specifies that if any configuration in the specified list of measurements results in a change to <b>Property.Frequency</b> or <b>Property.ReferenceLevel</b>, only the component carrier level properties sensitive to frequency and subblock level properties sensitive to reference level are reconfigured.</summary>
        FrequencyAndReferenceLevel = 4,
        /// <summary>Specifies that if any configuration in the specified list of measurements results in a change to <b>Property.Frequency</b> or <b>Property.ReferenceLevel</b>, only the component carrier level properties sensitive to frequency and subblock level properties sensitive to reference level are reconfigured and frequency and reference level properties are applied to the selected ports.</summary>
        SelectedPortsFrequencyAndReferenceLevel = 5,
    }

    /// <summary>Specifies the measurement link direction. </summary>
    public enum RFmxGsmMXLinkDirection
    {
        /// <summary>Indicates that the measurements are configured to downlink measurement settings.</summary>
        Downlink = 0,
        /// <summary>Indicates that the measurements are configured to uplink measurement settings.</summary>
        Uplink = 1,
    }

    /// <summary> Specifies one or more measurements to configure or initiate.
    /// 
    /// For example, to configure and initiate the ModAcc and ORFS measurements, use (RFmxGsmMXMeasurementTypes.ModAcc | RFmxGsmMXMeasurementTypes.Orfs).</summary>
    [Flags]
    public enum RFmxGsmMXMeasurementTypes
    {
        /// <summary>Specifies the modulation accuracy measurement.</summary>
        ModAcc = (1 << 0),
        /// <summary>Specifies the output radio frequency spectrum measurement.</summary>
        Orfs = (1 << 1),
        /// <summary>Specifies the power versus time measurement.</summary>
        Pvt = (1 << 2),
    }

    /// <summary>Specifies whether to enable averaging for the modulation accuracy measurement.</summary>
    public enum RFmxGsmMXModAccAveragingEnabled
    {
        /// <summary>Specifies that averaging is disabled.</summary>
        False = 0,
        /// <summary>Specifies that averaging is enabled.</summary>
        True = 1,
    }

    /// <summary>Indicates the training sequence code detected by the modulation accuracy measurement.</summary>
    public enum RFmxGsmMXModAccDetectedTsc
    {
        /// <summary>Specifies the detected training sequence code as 0.</summary>
        Tsc0 = 0,
        /// <summary>Specifies the detected training sequence code as 1.</summary>
        Tsc1 = 1,
        /// <summary>Specifies the detected training sequence code as 2.</summary>
        Tsc2 = 2,
        /// <summary>Specifies the detected training sequence code as 3.</summary>
        Tsc3 = 3,
        /// <summary>Specifies the detected training sequence code as 4.</summary>
        Tsc4 = 4,
        /// <summary>Specifies the detected training sequence code as 5.</summary>
        Tsc5 = 5,
        /// <summary>Specifies the detected training sequence code as 6.</summary>
        Tsc6 = 6,
        /// <summary>Specifies the detected training sequence code as 7.</summary>
        Tsc7 = 7,
        /// <summary>Specifies the detected training sequence code as unknown.</summary>
        Unknown = -1,
    }
    
    /// <summary>Specifies whether to enable droop compensation for the modulation accuracy measurement.</summary>
    public enum RFmxGsmMXModAccDroopCompensationEnabled
    {
        /// <summary>Specifies that the modulation accuracy measurement disables droop compensation.</summary>
        False = 0,
        /// <summary>Specifies that the modulation accuracy measurement enables droop compensation.</summary>
        True = 1,
    }

    /// <summary>Specifies the modulation type of the burst expected in the input signal.</summary>
    public enum RFmxGsmMXModulationType
    {
        /// <summary>Specifies that the modulation format used is GMSK.</summary>
        ModulationTypeGmsk = 0,
        /// <summary>Specifies that the modulation format used is 8-PSK.</summary>
        ModulationType8Psk = 1,
        /// <summary>Specifies that the modulation format used is QPSK.</summary>
        ModulationTypeQpsk = 2,
        /// <summary>Specifies that the modulation format used is 16-QAM.</summary>
        ModulationType16Qam = 3,
        /// <summary>Specifies that the modulation format used is 32-QAM.</summary>
        ModulationType32Qam = 4,
    }

    /// <summary>Specifies whether to enable averaging for the output RF spectrum measurement.</summary>
    public enum RFmxGsmMXOrfsAveragingEnabled
    {
        /// <summary>Specifies that averaging is disabled.</summary>
        False = 0,
        /// <summary>Specifies that averaging is enabled.</summary>
        True = 1,
    }

    /// <summary>Specifies whether to average the power spectrums linearly or logarithmically for the active traces of the Output RF Spectrum measurement.</summary>
    public enum RFmxGsmMXOrfsAveragingType
    {
        /// <summary>Indicates that RFmx averages the power spectrum linearly.</summary>
        Rms = 0,
        /// <summary>Indicates that RFmx averages the power spectrum logarithimically.</summary>
        Log = 1,
    }

    /// <summary>Specifies whether the training sequence symbols are included in the symbol range defined by <b>Property.OrfsEvaluationSymbolsStart</b> and <b>Property.OrfsEvaluationSymbolsStop</b>.</summary>
    public enum RFmxGsmMXOrfsEvaluationSymbolsIncludeTsc
    {
        /// <summary>Indicates that training sequence symbols are not included in the symbol range defined by <b>Property.OrfsEvaluationSymbolsStart</b> and <b>Property.OrfsEvaluationSymbolsStop</b>.</summary>
        False = 0,
        /// <summary>Indicates that training sequence symbols are included in the symbol range defined by <b>Property.OrfsEvaluationSymbolsStart</b> and <b>Property.OrfsEvaluationSymbolsStop</b>.</summary>
        True = 1,
    }

    /// <summary>Specifies whether the Evaluation Symbol range is defined using Offset or Carrier.</summary>
    public enum RFmxGsmMXOrfsEvaluationSymbolsScope
    {
        /// <summary>Indicates that the evaluation symbol range is defined using offsets with respect to a carrier.</summary>
        Offset = 0,
        /// <summary>Indicates that the evaluation symbol range is defined using offsets and carrier.</summary>
        OffsetAndCarrier = 1,
    }

    /// <summary>Specifies the type of Output RF Spectrum measurement.</summary>
    public enum RFmxGsmMXOrfsMeasurementType
    {
        /// <summary>Indicates that the ORFS modulation and switching spectrum is measured.</summary>
        ModulationAndSwitching = 0,
        /// <summary>Indicates that the ORFS modulation spectrum is measured.</summary>
        Modulation = 1,
        /// <summary>Indicates that the ORFS switching spectrum is measured.</summary>
        Switching = 2,
    }

    /// <summary>Specifies whether to  compensate the ORFS spectrum traces for thermal and instrument noise based on <b>Property.RBWFilterBandwidth</b>.</summary>
    public enum RFmxGsmMXOrfsNoiseCompensationEnabled
    {
        /// <summary>Specifies that noise compensation is disabled.</summary>
        False = 0,
        /// <summary>Specifies that noise compensation is enabled.</summary>
        True = 1,
    }

    /// <summary>Specifies whether to  select a existing or custom list of offset frequencies to measure and the RBW used for each of those offset frequencies.</summary>
    public enum RFmxGsmMXOrfsOffsetFrequencyMode
    {
        /// <summary>Indicates that the offset frequency is set to the values defined in 3GPP TS 45.005.</summary>
        Standard = 0,
        /// <summary>Indicates that that the value of this property has to be <b>Custom</b>.</summary>
        Short = 1,
        /// <summary>Indicates that the custom offset frequencies and RBWs are set using the properties <b>Property.OrfsModulationOffsetFrequency</b> and <b>Property.OrfsModulationOffsetRBW</b>.</summary>
        Custom = 2,
    }

    /// <summary>Specifies the identifiers of the GSM properties.</summary>
    public enum RFmxGsmMXPropertyId
    {
        /// <summary>
        /// Every member has an explicit value, so reordering, inserting or removing members never
        /// shifts another member's number. Only editing a number changes an identifier.
        /// </summary>
        AutoLevelInitialReferenceLevel = 4247552,
        /// <summary>
        /// The values exceed the 16-bit range, so the underlying type must stay int or wider.
        /// </summary>
        AutoTscDetectionEnabled = 4194323,
        Band = 4194318,
        BurstSynchronizationType = 4194326,
        BurstType = 4194321,
        /// <summary>
        /// Casting an int that matches no member gives an unnamed value without any error. Code
        /// that maps numbers back to names must allow for that.
        /// </summary>
        CenterFrequency = 4194305,
        DigitalEdgeTriggerEdge = 4194310,
        DigitalEdgeTriggerSource = 4194309,
        ExternalAttenuation = 4194307,
        HBFilterWidth = 4194322,
        IQPowerEdgeTriggerLevel = 4194312,
        /// <summary>
        /// IQPowerEdgeTriggerLevelType does not sit next to the other trigger IDs in the
        /// 4194308–4194316 run; its number is 4198399. Keep that value as written rather than
        /// moving it into that run.
        /// </summary>
        IQPowerEdgeTriggerLevelType = 4198399,
        IQPowerEdgeTriggerSlope = 4194313,
        IQPowerEdgeTriggerSource = 4194311,
        LinkDirection = 4194317,
        ModAccAllTracesEnabled = 4198406,
        ModAccAveragingCount = 4198404,
        ModAccAveragingEnabled = 4198402,
        ModAccDroopCompensationEnabled = 4198405,
        /// <summary>
        /// In declaration order, the ModAcc settings come before their results, which mostly run
        /// upward from 4198408. The numbers are still not strictly sequential: 4198434 is unused
        /// between ModAccResultsDetectedTsc and ModAccResultsEvmMeanPeakMagnitudeError.
        /// </summary>
        ModAccMeasurementEnabled = 4198400,
        ModAccNumberOfAnalysisThreads = 4198407,
        ModAccResultsDetectedTsc = 4198433,
        ModAccResultsEvm95thPercentileEvm = 4198412,
        ModAccResultsEvmMaximumAmplitudeDroop = 4198421,
        ModAccResultsEvmMaximumFrequencyError = 4198419,
        ModAccResultsEvmMaximumMagnitudeError = 4198415,
        ModAccResultsEvmMaximumPeakEvm = 4198411,
        ModAccResultsEvmMaximumPhaseError = 4198417,
        ModAccResultsEvmMaximumRmsEvm = 4198409,
        ModAccResultsEvmMeanAmplitudeDroop = 4198420,
        ModAccResultsEvmMeanFrequencyError = 4198418,
        ModAccResultsEvmMeanMagnitudeError = 4198414,
        ModAccResultsEvmMeanPeakEvm = 4198410,
        ModAccResultsEvmMeanPhaseError = 4198416,
        ModAccResultsEvmMeanRmsEvm = 4198408,
        ModAccResultsEvmPeakEvmSymbol = 4198413,
        ModAccResultsMaximumIQGainImbalance = 4198430,
        ModAccResultsMaximumIQOriginOffset = 4198432,
        ModAccResultsMeanIQGainImbalance = 4198429,
        ModAccResultsMeanIQOriginOffset = 4198431,
        ModAccResultsPferMaximumFrequencyError = 4198428,
        ModAccResultsPferMaximumPeakPhaseError = 4198425,
        ModAccResultsPferMaximumRmsPhaseError = 4198423,
        ModAccResultsPferMeanFrequencyError = 4198427,
        ModAccResultsPferMeanPeakPhaseError = 4198424,
        ModAccResultsPferMeanRmsPhaseError = 4198422,
        ModAccResultsPferPeakPhaseErrorSymbol = 4198426,
        ModulationType = 4194320,
        NumberOfTimeslots = 4194319,
        /// <summary>
        /// The ORFS settings sit in the 4202496–4202532 range. The modulation and switching offset
        /// IDs 4202525–4202530 appear further down the list, so sorting by name or by value would
        /// scatter them.
        /// </summary>
        OrfsAllTracesEnabled = 4202516,
        OrfsAveragingCount = 4202500,
        OrfsAveragingEnabled = 4202498,
        OrfsAveragingType = 4202499,
        OrfsEvaluationSymbolsIncludeTsc = 4202514,
        OrfsEvaluationSymbolsStart = 4202513,
        OrfsEvaluationSymbolsStop = 4202515,
        OrfsMeasurementEnabled = 4202496,
        OrfsMeasurementType = 4202501,
        OrfsNoiseCompensationEnabled = 4202502,
        OrfsNumberOfAnalysisThreads = 4202517,
        OrfsOffsetFrequencyMode = 4202503,
        PowerControlLevel = 4194325,
        /// <summary>
        /// Within the PVT block, 4206598 and 4206600 are unused. A new member must not take a
        /// number already listed here, because two names with one value cannot be told apart when a
        /// value is converted back to a name.
        /// </summary>
        PvtAllTracesEnabled = 4206601,
        PvtAveragingCount = 4206597,
        PvtRbwFilterBandwidth = 4206599,
        PvtAveragingEnabled = 4206594,
        PvtAveragingType = 4206596,
        PvtMeasurementEnabled = 4206592,
        PvtNumberOfAnalysisThreads = 4206602,
        PvtResultsMeasurementStatus = 4206603,
        PvtResultsSlotAveragePower = 4206604,
        PvtResultsSlotBurstThreshold = 4206608,
        PvtResultsSlotBurstWidth = 4206605,
        PvtResultsSlotMaximumPower = 4206606,
        PvtResultsSlotMinimumPower = 4206607,
        PvtResultsSlotMeasurementStatus = 4206609,
        /// <summary>
        /// ReferenceLevel, ReferenceLevelHeadroom (4198396) and AutoLevelInitialReferenceLevel
        /// (4247552) are three distinct identifiers despite their similar names.
        /// </summary>
        ReferenceLevel = 4194306,
        /// <summary>
        /// ResultFetchTimeout, AutoLevelInitialReferenceLevel and LimitedConfigurationChange are
        /// far above the other blocks. Their values are specific and must not be renumbered to
        /// close the gap.
        /// </summary>
        ResultFetchTimeout = 4243456,
        TriggerDelay = 4194314,
        TriggerMinimumQuietTimeDuration = 4194316,
        TriggerMinimumQuietTimeMode = 4194315,
        TriggerType = 4194308,
        /// <summary>
        /// From here on, members are not in alphabetical or numeric order. New entries can go
        /// anywhere, since each carries its own value.
        /// </summary>
        Tsc = 4194324,
        SignalStructure = 4194327,
        OrfsModulationNumberOfOffsets = 4202525,
        TimingAdvance = 4194328,
        OrfsModulationOffsetFrequency = 4202526,
        OrfsModulationOffsetRbw = 4202527,
        OrfsSwitchingNumberOfOffsets = 4202528,
        OrfsSwitchingOffsetFrequency = 4202529,
        OrfsSwitchingOffsetRbw = 4202530,
        /// <summary>
        /// LimitedConfigurationChange (4247555) is 3 above AutoLevelInitialReferenceLevel
        /// (4247552). The numbers in between are not declared here.
        /// </summary>
        LimitedConfigurationChange = 4247555,
        /// <summary>
        /// SelectedPorts (4198397) sits next to ReferenceLevelHeadroom (4198396), just below
        /// ModAccMeasurementEnabled (4198400), although neither is a ModAcc property.
        /// </summary>
        SelectedPorts = 4198397,
        ReferenceLevelHeadroom = 4198396,
        /// <summary>
        /// These result IDs, 4198435–4198441, follow ModAccResultsDetectedTsc (4198433) with
        /// 4198434 skipped. Adding one here means checking the whole list for a clash, not just the
        /// neighbouring lines.
        /// </summary>
        ModAccResultsEvmMeanPeakMagnitudeError = 4198435,
        ModAccResultsEvmMaximumPeakMagnitudeError = 4198436,
        ModAccResultsEvm95thPercentileMagnitudeError = 4198437,
        ModAccResultsEvmMeanPeakPhaseError = 4198438,
        ModAccResultsEvmMaximumPeakPhaseError = 4198439,
        ModAccResultsEvm95thPercentilePhaseError = 4198440,
        ModAccResultsPfer95thPercentilePhaseError = 4198441,
        /// <summary>
        /// The carrier RBW IDs (4202507, 4202510) fall inside the ORFS range between
        /// OrfsOffsetFrequencyMode (4202503) and OrfsEvaluationSymbolsStart (4202513), even though
        /// they are declared near the end.
        /// </summary>
        OrfsModulationCarrierRbw = 4202507,
        OrfsSwitchingCarrierRbw = 4202510,
        /// <summary>
        /// OrfsEvaluationSymbolsScope (4202532) is the highest ORFS value listed. 4202531 between
        /// it and OrfsSwitchingOffsetRbw is unused.
        /// </summary>
        OrfsEvaluationSymbolsScope = 4202532,
    }

    /// <summary>Specifies whether averaging is enabled for measurements.</summary>
    public enum RFmxGsmMXPvtAveragingEnabled
    {
        /// <summary>Specifies that averaging is disabled.</summary>
        False = 0,
        /// <summary>Specifies that averaging is enabled.</summary>
        True = 1,
    }

    /// <summary>Specifies whether to average the values linearly or logarithmically across acquisitions or segments.</summary>
    public enum RFmxGsmMXPvtAveragingType
    {
        /// <summary>Indicates that RFmx uses the RMS averaging method for computing averages.</summary>
        Rms = 0,
        /// <summary>Indicates that RFmx uses the log averaging method for computing averages. </summary>
        Log = 1,
        /// <summary>Indicates that RFmx uses maximum averaging method for computing averages.</summary>
        Maximum = 3,
        /// <summary>Indicates that RFmx uses minimum averaging method for computing averages.</summary>
        Minimum = 4,
    }

    /// <summary>Indicates the status of the Power versus Time measurement.</summary>
    public enum RFmxGsmMXPvtMeasurementStatus
    {
        /// <summary>Indicates that the Power versus Time measurement has failed for all the integrated acquisitions.</summary>
        Fail = 0,
        /// <summary>Indicates that the Power versus Time measurement has passed for at least one of the integrated acquisitions.</summary>
        Pass = 1,
    }

    /// <summary>Indicates the status of the Power versus Time measurement.</summary>
    public enum RFmxGsmMXPvtSlotMeasurementStatus
    {
        /// <summary>Indicates that the Power versus Time measurement has failed for all the integrated acquisitions.</summary>
        Fail = 0,
        /// <summary>Indicates that the Power versus Time measurement has passed for at least one of the integrated acquisitions.</summary>
        Pass = 1,
    }

    /// <summary>Specifies the units for reference level. Reference level units can be dBm or volts. </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public enum RFmxGsmMXReferenceLevelUnits
    {
        /// <summary>Indicates that the specified reference level is a scalar power value in dBm.</summary>
        dBm = 0,
        /// <summary>Indicates that the specified reference level is a voltage value.</summary>
        Volts = 1,
    }

    /// <summary>Specifies the structure of the input signal.</summary>
    public enum RFmxGsmMXSignalStructure
    {
        /// <summary>Specifies that the input signal is bursted.</summary>
        Bursted = 0,
        /// <summary>Specifies that the input signal is continuous.</summary>
        Continuous = 1,
    }

    /// <summary>Specifies the mode of detecting the minimum quiet time.</summary>
    public enum RFmxGsmMXTriggerMinimumQuietTimeMode
    {
        /// <summary>Specifies that you supply the minimum quiet time for the named trigger value.</summary>
        Manual = 0,
        /// <summary>Specifies that the value is determined during calibration.</summary>
        Auto = 1,
    }

    /// <summary>Specifies the trigger type.</summary>
    public enum RFmxGsmMXTriggerType
    {
        /// <summary>Does not configure a trigger. Does not wait for a trigger.</summary>
        None = 0,
        /// <summary>Configures a digital edge trigger. Waits for a digital edge on the trigger source.</summary>
        DigitalEdge = 1,
        /// <summary>Configures an I/Q power edge trigger. Waits for an I/Q power edge on the trigger source.</summary>
        IQPowerEdge = 2,
        /// <summary>Configures a software trigger. Does not wait for a trigger.</summary>
        Software = 3,
    }

        /// <summary>Specifies whether to detect the unknown training sequence code. If training sequence code is unknown, the modulation accuracy measurement automatically decodes the training sequence code from the Burst.  </summary>
    public enum RFmxGsmMXTsc
    {
        /// <summary>Specifies that the training sequence code is 0 .</summary>
        Tsc0 = 0,
        /// <summary>Specifies that the training sequence code is 1 .</summary>
        Tsc1 = 1,
        /// <summary>Specifies that the training sequence code is 2 .</summary>
        Tsc2 = 2,
        /// <summary>Specifies that the training sequence code is 3 .</summary>
        Tsc3 = 3,
        /// <summary>Specifies that the training sequence code is 4 .</summary>
        Tsc4 = 4,
        /// <summary>Specifies that the training sequence code is 5 .</summary>
        Tsc5 = 5,
        /// <summary>Specifies that the training sequence code is 6 .</summary>
        Tsc6 = 6,
        /// <summary>Specifies that the training sequence code is 7 .</summary>
        Tsc7 = 7,
    }
}
