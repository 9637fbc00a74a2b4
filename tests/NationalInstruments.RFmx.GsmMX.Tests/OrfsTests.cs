/*
 * Exercises the GSM output RF spectrum measurement on a simulated analyzer session. Tests set
 * offset lists and the measurement type, analyze a fixed record, and check the per-offset powers,
 * the power traces, and the offsets and bandwidths that each offset-frequency mode defines. The
 * constructor selects only ORFS, and because xUnit creates an instance per test and calls Dispose,
 * each test gets its own session. The analysis tests share one record: a 0 dB term plus a -20 dB
 * term at 400 kHz. For that record the expected carrier power is 10·log10(1.01), any 400 kHz upper
 * offset should read about -20.04 dB relative to the carrier, and the remaining offsets are
 * expected far below it.
 */
using System;
using NationalInstruments.RFmx.GsmMX;
using NationalInstruments.RFmx.InstrMX;
using Xunit;

namespace NationalInstruments.RFmx.GsmMX.Tests
{
    public class OrfsTests : IDisposable
    {
        // 1300 samples hold whole cycles of every multiple of 200 kHz.
        private const int Samples = 1300;

        /// <summary>
        /// Opened per test, since xUnit creates a new instance for each one; _gsm is taken from it
        /// in the constructor.
        /// </summary>
        private readonly RFmxInstrMX _session = new RFmxInstrMX("SimulatedAnalyzer", "");
        private readonly RFmxGsmMX _gsm;

        public OrfsTests()
        {
            _gsm = _session.GetGsmSignalConfiguration();
            // Only ORFS is selected; unlike the ModAcc and PVT tests, the number of timeslots is
            // left as it is.
            _gsm.SelectMeasurements("", RFmxGsmMXMeasurementTypes.Orfs, true);
        }

        public void Dispose() => _session.Close();

        private void AnalyzeCarrierWithToneAt400kHz()
        {
            // The shared record: Iq.Tone terms with arguments 0.0 at 0 Hz and -20.0 at 400 kHz
            // over 1300 samples. Unlike the ModAcc and PVT records, no time offset is passed here.
            _gsm.AnalyzeIQ1Waveform("", "", Iq.Record(Samples, k => Iq.Tone(0.0, 0.0, k) + Iq.Tone(-20.0, 400e3, k)), true, 0);
        }

        [Fact]
        public void ConfiguresOrfs()
        {
            RFmxGsmMXOrfsConfiguration orfs = _gsm.Orfs.Configuration;
            // Custom offsets are given in Hz. The modulation list has two entries and the
            // switching list three, which fixes the offset counts read back below.
            orfs.ConfigureAveraging("", RFmxGsmMXOrfsAveragingEnabled.True, 4, RFmxGsmMXOrfsAveragingType.Log);
            orfs.ConfigureEvaluationSymbols("", 10.0, RFmxGsmMXOrfsEvaluationSymbolsIncludeTsc.True, 140.0);
            orfs.ConfigureMeasurementType("", RFmxGsmMXOrfsMeasurementType.Modulation);
            orfs.ConfigureNoiseCompensationEnabled("", RFmxGsmMXOrfsNoiseCompensationEnabled.True);
            orfs.ConfigureOffsetFrequencyMode("", RFmxGsmMXOrfsOffsetFrequencyMode.Custom);
            orfs.ConfigureModulationCustomOffsetFrequencyArray("", new float[] { 100e3f, 2000e3f });
            orfs.ConfigureSwitchingCustomOffsetFrequencyArray("", new double[] { 400e3, 600e3, 1800e3 });

            orfs.GetAveragingEnabled("", out RFmxGsmMXOrfsAveragingEnabled averaging);
            orfs.GetAveragingCount("", out int count);
            orfs.GetAveragingType("", out RFmxGsmMXOrfsAveragingType averagingType);
            orfs.GetEvaluationSymbolsStart("", out double start);
            orfs.GetEvaluationSymbolsIncludeTsc("", out RFmxGsmMXOrfsEvaluationSymbolsIncludeTsc includeTsc);
            orfs.GetEvaluationSymbolsStop("", out double stop);
            orfs.GetMeasurementType("", out RFmxGsmMXOrfsMeasurementType type);
            orfs.GetNoiseCompensationEnabled("", out RFmxGsmMXOrfsNoiseCompensationEnabled noiseCompensation);
            orfs.GetOffsetFrequencyMode("", out RFmxGsmMXOrfsOffsetFrequencyMode mode);
            Assert.Equal((RFmxGsmMXOrfsAveragingEnabled.True, 4, RFmxGsmMXOrfsAveragingType.Log), (averaging, count, averagingType));
            Assert.Equal((10.0, RFmxGsmMXOrfsEvaluationSymbolsIncludeTsc.True, 140.0), (start, includeTsc, stop));
            Assert.Equal((RFmxGsmMXOrfsMeasurementType.Modulation, RFmxGsmMXOrfsNoiseCompensationEnabled.True, RFmxGsmMXOrfsOffsetFrequencyMode.Custom),
                (type, noiseCompensation, mode));

            orfs.GetModulationNumberOfOffsets("", out int modulationOffsets);
            // Offset strings count from zero: BuildOffsetString("", 1) and "offset1" both read the
            // second modulation entry, 2000 kHz, and "offset2" reads the third switching entry,
            // 1800 kHz.
            orfs.GetModulationOffsetFrequency(RFmxGsmMX.BuildOffsetString("", 1), out float modulationFrequency);
            orfs.GetModulationOffsetRbw("offset1", out double modulationRbw);
            orfs.GetSwitchingNumberOfOffsets("", out int switchingOffsets);
            orfs.GetSwitchingOffsetFrequency("offset2", out float switchingFrequency);
            orfs.GetSwitchingOffsetRbw("offset0", out double switchingRbw);
            // The RBWs were never set, yet they are expected to follow from the offset frequency:
            // 100 kHz at 2000 kHz and 30 kHz at 400 kHz.
            Assert.Equal((2, 2000e3f, 100e3), (modulationOffsets, modulationFrequency, modulationRbw));
            Assert.Equal((3, 1800e3f, 30e3), (switchingOffsets, switchingFrequency, switchingRbw));

            // Each list is shrunk to one offset before offset0 is written, leaving a single entry
            // whose frequency is then replaced.
            orfs.SetModulationNumberOfOffsets("", 1);
            orfs.SetModulationOffsetFrequency("offset0", 250e3f);
            orfs.SetSwitchingNumberOfOffsets("", 1);
            orfs.SetSwitchingOffsetFrequency("offset0", 1200e3f);
            orfs.SetModulationCarrierRbw("", 300e3);
            orfs.SetSwitchingCarrierRbw("", 100e3);
            orfs.SetEvaluationSymbolsScope("", RFmxGsmMXOrfsEvaluationSymbolsScope.OffsetAndCarrier);
            orfs.SetAveragingEnabled("", RFmxGsmMXOrfsAveragingEnabled.False);
            orfs.SetAveragingCount("", 1);
            orfs.SetAveragingType("", RFmxGsmMXOrfsAveragingType.Rms);
            orfs.SetEvaluationSymbolsStart("", 0.0);
            orfs.SetEvaluationSymbolsStop("", 100.0);
            orfs.SetEvaluationSymbolsIncludeTsc("", RFmxGsmMXOrfsEvaluationSymbolsIncludeTsc.False);
            orfs.SetMeasurementType("", RFmxGsmMXOrfsMeasurementType.Switching);
            orfs.SetNoiseCompensationEnabled("", RFmxGsmMXOrfsNoiseCompensationEnabled.False);
            orfs.SetOffsetFrequencyMode("", RFmxGsmMXOrfsOffsetFrequencyMode.Custom);
            orfs.SetNumberOfAnalysisThreads("", 2);
            orfs.SetMeasurementEnabled("", true);
            orfs.SetAllTracesEnabled("", false);
            orfs.GetModulationNumberOfOffsets("", out modulationOffsets);
            orfs.GetModulationOffsetFrequency("offset0", out modulationFrequency);
            orfs.GetSwitchingOffsetFrequency("offset0", out switchingFrequency);
            orfs.GetModulationCarrierRbw("", out double carrierRbw);
            orfs.GetSwitchingCarrierRbw("", out double switchingCarrierRbw);
            orfs.GetEvaluationSymbolsScope("", out RFmxGsmMXOrfsEvaluationSymbolsScope scope);
            orfs.GetMeasurementType("", out type);
            orfs.GetNumberOfAnalysisThreads("", out int threads);
            orfs.GetMeasurementEnabled("", out bool enabled);
            orfs.GetAllTracesEnabled("", out bool traces);
            // Only some setters are read back; the averaging and evaluation-symbol setters above
            // run but are not checked here.
            Assert.Equal((1, 250e3f, 1200e3f, 300e3, 100e3), (modulationOffsets, modulationFrequency, switchingFrequency, carrierRbw, switchingCarrierRbw));
            Assert.Equal((RFmxGsmMXOrfsEvaluationSymbolsScope.OffsetAndCarrier, RFmxGsmMXOrfsMeasurementType.Switching, 2, true, false), (scope, type, threads, enabled, traces));
        }

        [Fact]
        public void MeasuresTheSpectrumAtCustomOffsets()
        {
            _gsm.Orfs.Configuration.ConfigureOffsetFrequencyMode("", RFmxGsmMXOrfsOffsetFrequencyMode.Custom);
            // The offsets are given unsorted. The results arrays keep this order, while the power
            // trace below is sorted by frequency.
            _gsm.Orfs.Configuration.ConfigureModulationCustomOffsetFrequencyArray("", new float[] { 400e3f, 200e3f });
            _gsm.Orfs.Configuration.ConfigureSwitchingCustomOffsetFrequencyArray("", new float[] { 400e3f });
            AnalyzeCarrierWithToneAt400kHz();
            RFmxGsmMXOrfsResults results = _gsm.Orfs.Results;

            double[] lowerRelative = null, upperRelative = null, lowerAbsolute = null, upperAbsolute = null;
            // Each ref array is filled per offset in the configured order, so index 0 is 400 kHz
            // and index 1 is 200 kHz.
            results.FetchModulationResultsArray("", 10.0, out double carrier, ref lowerRelative, ref upperRelative, ref lowerAbsolute, ref upperAbsolute);
            double toneBelowCarrier = 10 * Math.Log10(0.01 / 1.01);
            Assert.Equal(10 * Math.Log10(1.01), carrier, 4);
            // Only the upper 400 kHz offset holds the tone; its absolute level is expected at -20
            // regardless of the carrier power.
            Assert.Equal(toneBelowCarrier, upperRelative[0], 3);
            Assert.Equal(-20.0, upperAbsolute[0], 3);
            // Offsets with no tone must read more than 60 dB below the carrier.
            Assert.All(new[] { upperRelative[1], lowerRelative[0], lowerRelative[1] }, level => Assert.True(level < -60));
            // The relative level is the absolute level minus the carrier power, both in dB.
            Assert.Equal(lowerAbsolute[1] - carrier, lowerRelative[1], 6);

            // The same arrays are passed again; after this fetch, upperRelative must hold exactly
            // one value, for the single switching offset.
            results.FetchSwitchingResultsArray("", 10.0, out double switchingCarrier, ref lowerRelative, ref upperRelative, ref lowerAbsolute, ref upperAbsolute);
            // Switching and modulation are expected to report the same carrier power for this
            // record.
            Assert.Equal(carrier, switchingCarrier);
            Assert.Equal(toneBelowCarrier, Assert.Single(upperRelative), 3);

            float[] frequencies = null, absolute = null, relative = null;
            results.FetchModulationPowerTrace("", 10.0, ref frequencies, ref absolute, ref relative);
            // The trace lists lower offsets as negative frequencies in ascending order, so index 3
            // is +400 kHz.
            Assert.Equal(new[] { -400e3f, -200e3f, 200e3f, 400e3f }, frequencies);
            Assert.Equal(toneBelowCarrier, relative[3], 3);
            Assert.Equal(-20.0, absolute[3], 3);
            results.FetchSwitchingPowerTrace("", 10.0, ref frequencies, ref absolute, ref relative);
            Assert.Equal(new[] { -400e3f, 400e3f }, frequencies);
        }

        [Theory]
        [InlineData(RFmxGsmMXOrfsOffsetFrequencyMode.Standard, 11, 4)]
        [InlineData(RFmxGsmMXOrfsOffsetFrequencyMode.Short, 4, 2)]
        public void TheStandardModesMeasureTheirOwnOffsets(RFmxGsmMXOrfsOffsetFrequencyMode mode, int modulationOffsets, int switchingOffsets)
        {
            // Standard and Short each define their own offset lists, which are read back after
            // analysis; each results array must be as long as its list.
            _gsm.Orfs.Configuration.ConfigureOffsetFrequencyMode("", mode);
            AnalyzeCarrierWithToneAt400kHz();

            _gsm.Orfs.Configuration.GetModulationNumberOfOffsets("", out int modulationCount);
            _gsm.Orfs.Configuration.GetSwitchingNumberOfOffsets("", out int switchingCount);
            double[] lowerRelative = null, upperRelative = null, lowerAbsolute = null, upperAbsolute = null;
            _gsm.Orfs.Results.FetchModulationResultsArray("", 10.0, out _, ref lowerRelative, ref upperRelative, ref lowerAbsolute, ref upperAbsolute);
            // The list lengths expected are 11 modulation and 4 switching offsets for Standard,
            // and 4 and 2 for Short.
            Assert.Equal((modulationOffsets, modulationOffsets), (modulationCount, upperRelative.Length));
            _gsm.Orfs.Results.FetchSwitchingResultsArray("", 10.0, out _, ref lowerRelative, ref upperRelative, ref lowerAbsolute, ref upperAbsolute);
            Assert.Equal((switchingOffsets, switchingOffsets), (switchingCount, upperRelative.Length));
            // The fourth modulation offset and the first switching one are 400 kHz.
            Assert.Equal(10 * Math.Log10(0.01 / 1.01), upperRelative[0], 3);
        }

        [Fact]
        public void TheOffsetRbwWidensFrom1800kHz()
        {
            _gsm.Orfs.Configuration.ConfigureOffsetFrequencyMode("", RFmxGsmMXOrfsOffsetFrequencyMode.Standard);
            // In Standard mode offset9 is 1600 kHz with a 30 kHz RBW and offset10 is 1800 kHz with
            // 100 kHz; with 11 offsets, offset10 is the last, so reading offset11 throws.
            _gsm.Orfs.Configuration.GetModulationOffsetFrequency("offset9", out float below);
            _gsm.Orfs.Configuration.GetModulationOffsetRbw("offset9", out double belowRbw);
            _gsm.Orfs.Configuration.GetModulationOffsetFrequency("offset10", out float from);
            _gsm.Orfs.Configuration.GetModulationOffsetRbw("offset10", out double fromRbw);
            Assert.Equal((1600e3f, 30e3, 1800e3f, 100e3), (below, belowRbw, from, fromRbw));
            Assert.Throws<RFmxException>(() => _gsm.Orfs.Configuration.GetModulationOffsetRbw("offset11", out _));
        }

        [Fact]
        public void OnlyTheConfiguredMeasurementTypeCanBeFetched()
        {
            // With Modulation selected, the modulation fetch succeeds but the switching fetch is
            // expected to throw RFmxException.
            _gsm.Orfs.Configuration.ConfigureMeasurementType("", RFmxGsmMXOrfsMeasurementType.Modulation);
            AnalyzeCarrierWithToneAt400kHz();
            double[] lowerRelative = null, upperRelative = null, lowerAbsolute = null, upperAbsolute = null;
            _gsm.Orfs.Results.FetchModulationResultsArray("", 10.0, out _, ref lowerRelative, ref upperRelative, ref lowerAbsolute, ref upperAbsolute);
            Assert.Throws<RFmxException>(() => _gsm.Orfs.Results.FetchSwitchingResultsArray("", 10.0, out _, ref lowerRelative, ref upperRelative, ref lowerAbsolute, ref upperAbsolute));
        }
    }
}
