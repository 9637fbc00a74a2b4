/*
 * Checks that the GSM signal's configuration calls store what they are given and read it back, on
 * a simulated analyzer session. xUnit builds one instance per test, so each test opens a new
 * session, and Dispose closes it. The tests cover the RF settings, the ARFCN-to-frequency
 * calculation and its band limits, the trigger setups, the modulation and burst settings, and the
 * generic attribute get, set and reset calls keyed by property id. Every call passes the empty
 * selector string, so it acts on the signal as a whole.
 */
using System;
using NationalInstruments.RFmx.GsmMX;
using NationalInstruments.RFmx.InstrMX;
using Xunit;

namespace NationalInstruments.RFmx.GsmMX.Tests
{
    public class ConfigurationTests : IDisposable
    {
        private readonly RFmxInstrMX _session = new RFmxInstrMX("SimulatedAnalyzer", "");
        private readonly RFmxGsmMX _gsm;

        public ConfigurationTests()
        {
            // With no name this returns the default signal. Some tests rely on its settings
            // starting unset, for example the number of timeslots reading 1.
            _gsm = _session.GetGsmSignalConfiguration();
        }

        public void Dispose() => _session.Close();

        [Fact]
        public void ConfiguresRF()
        {
            // ConfigureRF writes the center frequency, reference level and external attenuation in
            // one call. The tuple comparison checks all three at once.
            _gsm.ConfigureRF("", 1.8e9, -5.0, 2.5);
            _gsm.GetCenterFrequency("", out double frequency);
            _gsm.GetReferenceLevel("", out double level);
            _gsm.GetExternalAttenuation("", out double attenuation);
            Assert.Equal((1.8e9, -5.0, 2.5), (frequency, level, attenuation));

            // Each single-value call below overwrites one of the values set by ConfigureRF or adds
            // a new one. The reads that follow show that these calls write the same storage that
            // ConfigureRF and the getters use.
            _gsm.ConfigureFrequency("", 900e6);
            _gsm.ConfigureReferenceLevel("", 10.0);
            _gsm.ConfigureExternalAttenuation("", 1.0);
            _gsm.ConfigureReferenceLevelUnits("", RFmxGsmMXReferenceLevelUnits.dBm);
            _gsm.SetReferenceLevelHeadroom("", 2.0);
            _gsm.SetSelectedPorts("", "rf0/port1");
            _gsm.SetLimitedConfigurationChange("", RFmxGsmMXLimitedConfigurationChange.Frequency);
            _gsm.SetResultFetchTimeout("", 5.0);
            _gsm.SetAutoLevelInitialReferenceLevel("", 20.0);

            _gsm.GetCenterFrequency("", out frequency);
            _gsm.GetReferenceLevel("", out level);
            _gsm.GetExternalAttenuation("", out attenuation);
            _gsm.GetReferenceLevelHeadroom("", out double headroom);
            _gsm.GetSelectedPorts("", out string ports);
            _gsm.GetLimitedConfigurationChange("", out RFmxGsmMXLimitedConfigurationChange change);
            _gsm.GetResultFetchTimeout("", out double timeout);
            _gsm.GetAutoLevelInitialReferenceLevel("", out double initialLevel);
            Assert.Equal((900e6, 10.0, 1.0, 2.0), (frequency, level, attenuation, headroom));
            Assert.Equal("rf0/port1", ports);
            Assert.Equal(RFmxGsmMXLimitedConfigurationChange.Frequency, change);
            Assert.Equal((5.0, 20.0), (timeout, initialLevel));
        }

        [Fact]
        public void ConfiguresTheFrequencyFromAnArfcn()
        {
            // For DCS 1800 uplink, the frequency is 1710.2 MHz plus 0.2 MHz for each channel above
            // 512. ARFCN 600 therefore gives 1710.2 + 0.2 × 88 = 1727.8 MHz. The call also stores
            // the band and link direction it was given, which the next reads confirm.
            _gsm.ConfigureFrequencyArfcn("", RFmxGsmMXLinkDirection.Uplink, RFmxGsmMXBand.Dcs1800, 600);

            _gsm.GetCenterFrequency("", out double frequency);
            _gsm.GetBand("", out RFmxGsmMXBand band);
            _gsm.GetLinkDirection("", out RFmxGsmMXLinkDirection direction);
            // The 1e-3 Hz tolerance absorbs the floating-point error of summing 0.2 MHz steps.
            Assert.Equal(1727.8e6, frequency, 1e-3);
            Assert.Equal(RFmxGsmMXBand.Dcs1800, band);
            Assert.Equal(RFmxGsmMXLinkDirection.Uplink, direction);

            // The static form takes the band as an int and needs no session. P-GSM downlink sits
            // 45 MHz above uplink, so ARFCN 1 gives 890.2 + 45 = 935.2 MHz.
            RFmxGsmMX.CalculateFrequencyFromArfcn(RFmxGsmMXLinkDirection.Downlink, (int)RFmxGsmMXBand.Pgsm, 1, out double downlink);
            Assert.Equal(935.2e6, downlink, 1e-3);
        }

        [Fact]
        public void MapsTheUpperArfcnRangeOfEgsmBelow890MHz()
        {
            // E-GSM channels 975 to 1023 wrap below 890 MHz: 890 + 0.2 × (975 − 1024) = 880.2 MHz.
            RFmxGsmMX.CalculateFrequencyFromArfcn(RFmxGsmMXLinkDirection.Uplink, (int)RFmxGsmMXBand.Egsm, 975, out double frequency);
            Assert.Equal(880.2e6, frequency, 1e-3);
        }

        [Fact]
        public void RefusesAnArfcnOutsideItsBand()
        {
            // P-GSM starts at ARFCN 1, so 0 is refused with an RFmxException whose message says
            // the ARFCN is outside the band.
            var error = Assert.Throws<RFmxException>(() => RFmxGsmMX.CalculateFrequencyFromArfcn(RFmxGsmMXLinkDirection.Uplink, (int)RFmxGsmMXBand.Pgsm, 0, out _));
            Assert.Contains("ARFCN is outside the band", error.Message);

            // A known frequency is set first so the test can show that a refused ARFCN leaves the
            // center frequency unchanged. E-GSM has no channel 125, so the call below is refused.
            _gsm.ConfigureFrequency("", 935.2e6);
            Assert.Throws<RFmxException>(() => _gsm.ConfigureFrequencyArfcn("", RFmxGsmMXLinkDirection.Uplink, RFmxGsmMXBand.Egsm, 125));
            _gsm.GetCenterFrequency("", out double unchanged);
            Assert.Equal(935.2e6, unchanged);
        }

        [Fact]
        public void ConfiguresTriggers()
        {
            // Pfi1 reads back as the string "PFI1". Because the enable flag is true, the call also
            // sets the trigger type to digital edge.
            _gsm.ConfigureDigitalEdgeTrigger("", RFmxGsmMXConstants.Pfi1, RFmxGsmMXDigitalEdgeTriggerEdge.Falling, 1e-3, true);
            _gsm.GetDigitalEdgeTriggerSource("", out string source);
            _gsm.GetDigitalEdgeTriggerEdge("", out RFmxGsmMXDigitalEdgeTriggerEdge edge);
            _gsm.GetTriggerDelay("", out double delay);
            _gsm.GetTriggerType("", out RFmxGsmMXTriggerType type);
            Assert.Equal(("PFI1", RFmxGsmMXDigitalEdgeTriggerEdge.Falling, 1e-3, RFmxGsmMXTriggerType.DigitalEdge), (source, edge, delay, type));

            // This replaces the digital edge trigger with the IQ power edge trigger as the active
            // type. The quiet-time mode, quiet-time duration and level type passed here are all
            // read back below.
            _gsm.ConfigureIQPowerEdgeTrigger("", "0", RFmxGsmMXIQPowerEdgeTriggerSlope.Falling, -12.5, 2e-6,
                RFmxGsmMXTriggerMinimumQuietTimeMode.Manual, 5e-6, RFmxGsmMXIQPowerEdgeTriggerLevelType.Absolute, true);
            _gsm.GetIQPowerEdgeTriggerSource("", out source);
            _gsm.GetIQPowerEdgeTriggerSlope("", out RFmxGsmMXIQPowerEdgeTriggerSlope slope);
            _gsm.GetIQPowerEdgeTriggerLevel("", out double level);
            _gsm.GetIQPowerEdgeTriggerLevelType("", out RFmxGsmMXIQPowerEdgeTriggerLevelType levelType);
            _gsm.GetTriggerMinimumQuietTimeMode("", out RFmxGsmMXTriggerMinimumQuietTimeMode quietMode);
            _gsm.GetTriggerMinimumQuietTimeDuration("", out double quietTime);
            _gsm.GetTriggerType("", out type);
            Assert.Equal(("0", RFmxGsmMXIQPowerEdgeTriggerSlope.Falling, -12.5), (source, slope, level));
            Assert.Equal((RFmxGsmMXIQPowerEdgeTriggerLevelType.Absolute, RFmxGsmMXTriggerMinimumQuietTimeMode.Manual, 5e-6), (levelType, quietMode, quietTime));
            Assert.Equal(RFmxGsmMXTriggerType.IQPowerEdge, type);

            // Each Configure…Trigger call sets the trigger type to its own kind, and
            // DisableTrigger sets it to None.
            _gsm.ConfigureSoftwareEdgeTrigger("", 0.0, true);
            _gsm.GetTriggerType("", out type);
            Assert.Equal(RFmxGsmMXTriggerType.Software, type);

            _gsm.DisableTrigger("");
            _gsm.GetTriggerType("", out type);
            Assert.Equal(RFmxGsmMXTriggerType.None, type);

            // Each setter changes one attribute. The trigger type is set directly here because no
            // Configure call runs. PxiTriggerLine0 reads back as "PXI_Trig0".
            _gsm.SetTriggerType("", RFmxGsmMXTriggerType.DigitalEdge);
            _gsm.SetDigitalEdgeTriggerSource("", RFmxGsmMXConstants.PxiTriggerLine0);
            _gsm.SetDigitalEdgeTriggerEdge("", RFmxGsmMXDigitalEdgeTriggerEdge.Rising);
            _gsm.SetIQPowerEdgeTriggerSource("", "1");
            _gsm.SetIQPowerEdgeTriggerSlope("", RFmxGsmMXIQPowerEdgeTriggerSlope.Rising);
            _gsm.SetIQPowerEdgeTriggerLevel("", -30.0);
            _gsm.SetIQPowerEdgeTriggerLevelType("", RFmxGsmMXIQPowerEdgeTriggerLevelType.Relative);
            _gsm.SetTriggerDelay("", 3e-3);
            _gsm.SetTriggerMinimumQuietTimeMode("", RFmxGsmMXTriggerMinimumQuietTimeMode.Auto);
            _gsm.SetTriggerMinimumQuietTimeDuration("", 1e-6);
            _gsm.GetTriggerType("", out type);
            _gsm.GetDigitalEdgeTriggerSource("", out source);
            _gsm.GetIQPowerEdgeTriggerLevel("", out level);
            _gsm.GetTriggerDelay("", out delay);
            Assert.Equal((RFmxGsmMXTriggerType.DigitalEdge, "PXI_Trig0", -30.0, 3e-3), (type, source, level, delay));
            // SendSoftwareEdgeTrigger returns a status, which is 0 here even though no measurement
            // is waiting for the trigger.
            Assert.Equal(0, _gsm.SendSoftwareEdgeTrigger());
        }

        [Fact]
        public void ADisabledTriggerConfigurationLeavesNoTrigger()
        {
            // With the enable flag false, the digital edge settings are accepted but the trigger
            // type stays None.
            _gsm.ConfigureDigitalEdgeTrigger("", RFmxGsmMXConstants.Pfi0, RFmxGsmMXDigitalEdgeTriggerEdge.Rising, 0.0, false);
            _gsm.GetTriggerType("", out RFmxGsmMXTriggerType type);
            Assert.Equal(RFmxGsmMXTriggerType.None, type);
        }

        [Fact]
        public void ConfiguresTheGsmSignal()
        {
            // ConfigureSignalType sets the modulation, burst type and HB filter width together.
            // Each other Configure or Set call sets a single value.
            _gsm.ConfigureSignalType("", RFmxGsmMXModulationType.ModulationType8Psk, RFmxGsmMXBurstType.HB, RFmxGsmMXHBFilterWidth.Wide);
            _gsm.ConfigureTsc("", RFmxGsmMXTsc.Tsc5);
            _gsm.ConfigureAutoTscDetectionEnabled("", RFmxGsmMXAutoTscDetectionEnabled.True);
            _gsm.ConfigureBand("", RFmxGsmMXBand.Gsm850);
            _gsm.ConfigureLinkDirection("", RFmxGsmMXLinkDirection.Uplink);
            _gsm.ConfigurePowerControlLevel("", 7);
            _gsm.ConfigureNumberOfTimeslots("", 4);
            _gsm.ConfigureBurstSynchronizationType("", RFmxGsmMXBurstSynchronizationType.Amplitude);
            _gsm.SetSignalStructure("", RFmxGsmMXSignalStructure.Continuous);
            _gsm.SetTimingAdvance("", 63);

            _gsm.GetModulationType("", out RFmxGsmMXModulationType modulation);
            _gsm.GetBurstType("", out RFmxGsmMXBurstType burst);
            _gsm.GetHBFilterWidth("", out RFmxGsmMXHBFilterWidth filter);
            _gsm.GetTsc("", out RFmxGsmMXTsc tsc);
            _gsm.GetAutoTscDetectionEnabled("", out RFmxGsmMXAutoTscDetectionEnabled autoTsc);
            _gsm.GetBand("", out RFmxGsmMXBand band);
            _gsm.GetLinkDirection("", out RFmxGsmMXLinkDirection direction);
            _gsm.GetPowerControlLevel("", out int powerControlLevel);
            _gsm.GetNumberOfTimeslots("", out int timeslots);
            _gsm.GetBurstSynchronizationType("", out RFmxGsmMXBurstSynchronizationType synchronization);
            _gsm.GetSignalStructure("", out RFmxGsmMXSignalStructure structure);
            _gsm.GetTimingAdvance("", out int timingAdvance);
            Assert.Equal((RFmxGsmMXModulationType.ModulationType8Psk, RFmxGsmMXBurstType.HB, RFmxGsmMXHBFilterWidth.Wide), (modulation, burst, filter));
            Assert.Equal((RFmxGsmMXTsc.Tsc5, RFmxGsmMXAutoTscDetectionEnabled.True, RFmxGsmMXBand.Gsm850), (tsc, autoTsc, band));
            Assert.Equal((RFmxGsmMXLinkDirection.Uplink, 7, 4), (direction, powerControlLevel, timeslots));
            Assert.Equal((RFmxGsmMXBurstSynchronizationType.Amplitude, RFmxGsmMXSignalStructure.Continuous, 63), (synchronization, structure, timingAdvance));

            // The second round writes different values, so a getter that returned a stale or
            // default value would fail the asserts below.
            _gsm.SetModulationType("", RFmxGsmMXModulationType.ModulationTypeGmsk);
            _gsm.SetBurstType("", RFmxGsmMXBurstType.AB);
            _gsm.SetHBFilterWidth("", RFmxGsmMXHBFilterWidth.Narrow);
            _gsm.SetTsc("", RFmxGsmMXTsc.Tsc2);
            _gsm.SetAutoTscDetectionEnabled("", RFmxGsmMXAutoTscDetectionEnabled.False);
            _gsm.SetBand("", RFmxGsmMXBand.Tgsm810);
            _gsm.SetLinkDirection("", RFmxGsmMXLinkDirection.Downlink);
            _gsm.SetPowerControlLevel("", 3);
            _gsm.SetNumberOfTimeslots("", 2);
            _gsm.SetBurstSynchronizationType("", RFmxGsmMXBurstSynchronizationType.None);
            _gsm.GetBurstType("", out burst);
            _gsm.GetTsc("", out tsc);
            _gsm.GetBand("", out band);
            _gsm.GetNumberOfTimeslots("", out timeslots);
            _gsm.GetBurstSynchronizationType("", out synchronization);
            Assert.Equal((RFmxGsmMXBurstType.AB, RFmxGsmMXTsc.Tsc2, RFmxGsmMXBand.Tgsm810, 2), (burst, tsc, band, timeslots));
            Assert.Equal(RFmxGsmMXBurstSynchronizationType.None, synchronization);
        }

        [Fact]
        public void AnUnsetNumberOfTimeslotsReadsOne()
        {
            // A fresh default signal reports one timeslot before anything sets the count.
            _gsm.GetNumberOfTimeslots("", out int timeslots);
            Assert.Equal(1, timeslots);
        }

        [Fact]
        public void GetsSetsAndResetsAttributesById()
        {
            // These calls address settings by numeric property id. Casting RFmxGsmMXPropertyId to
            // int reaches the same values that the named calls set, one id for each of the double,
            // int, string and bool kinds. Commit runs before the values are read back.
            _gsm.SetAttributeDouble("", (int)RFmxGsmMXPropertyId.CenterFrequency, 1.9e9);
            _gsm.SetAttributeInt("", (int)RFmxGsmMXPropertyId.PowerControlLevel, 11);
            _gsm.SetAttributeString("", (int)RFmxGsmMXPropertyId.DigitalEdgeTriggerSource, "PFI0");
            _gsm.SetAttributeBool("", (int)RFmxGsmMXPropertyId.PvtMeasurementEnabled, true);
            _gsm.Commit("");

            _gsm.GetAttributeDouble("", (int)RFmxGsmMXPropertyId.CenterFrequency, out double frequency);
            _gsm.GetAttributeInt("", (int)RFmxGsmMXPropertyId.PowerControlLevel, out int level);
            _gsm.GetAttributeString("", (int)RFmxGsmMXPropertyId.DigitalEdgeTriggerSource, out string source);
            _gsm.GetAttributeBool("", (int)RFmxGsmMXPropertyId.PvtMeasurementEnabled, out bool enabled);
            Assert.Equal((1.9e9, 11, "PFI0", true), (frequency, level, source, enabled));

            // ResetAttribute resets only the attribute it names: the power control level reads 0,
            // while the center frequency keeps 1.9 GHz.
            _gsm.ResetAttribute("", RFmxGsmMXPropertyId.PowerControlLevel);
            _gsm.GetAttributeInt("", (int)RFmxGsmMXPropertyId.PowerControlLevel, out level);
            _gsm.GetAttributeDouble("", (int)RFmxGsmMXPropertyId.CenterFrequency, out frequency);
            Assert.Equal((0, 1.9e9), (level, frequency));

            // ResetToDefault resets all of the signal's attributes, so the frequency reads 0.0 and
            // the string trigger source reads empty.
            _gsm.ResetToDefault("");
            _gsm.GetAttributeDouble("", (int)RFmxGsmMXPropertyId.CenterFrequency, out frequency);
            _gsm.GetAttributeString("", (int)RFmxGsmMXPropertyId.DigitalEdgeTriggerSource, out source);
            Assert.Equal((0.0, ""), (frequency, source));
        }
    }
}
