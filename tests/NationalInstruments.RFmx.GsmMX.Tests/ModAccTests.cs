/*
 * Exercises the GSM modulation-accuracy measurement of an RFmx session opened on a simulated
 * analyzer. Each test builds a two-timeslot record from a per-sample function, analyzes it, and
 * checks the fetched results against values worked out by hand. The constructor selects only
 * ModAcc and sets two timeslots, so every test starts from that state. xUnit creates a fresh
 * instance for each test and calls Dispose afterwards, which closes the session. The configuration
 * test writes properties and reads them back; the other tests each shape one impairment (a
 * frequency offset, a DC term, an I/Q gain difference, a phase step, a level slope or a falling
 * phase) and check the result that should reflect it.
 */
using System;
using System.Linq;
using System.Numerics;
using NationalInstruments.RFmx.GsmMX;
using NationalInstruments.RFmx.InstrMX;
using Xunit;

namespace NationalInstruments.RFmx.GsmMX.Tests
{
    public class ModAccTests : IDisposable
    {
        /// <summary>
        /// Two timeslots, matching ConfigureNumberOfTimeslots(…, 2) in the constructor; the trace,
        /// bit and constellation lengths asserted below are all derived from this count.
        /// </summary>
        private const int Samples = 2 * Iq.SamplesPerTimeslot;
        /// <summary>
        /// Symbol indices in these tests are sample indices divided by this value, so sample 150 *
        /// 4 = 600 falls on symbol 150.
        /// </summary>
        private const int SamplesPerSymbol = 4;
        // Twenty whole cycles in the record.
        private const double Offset = 20 / (Samples * Iq.SampleInterval);

        /// <summary>
        /// xUnit creates a new instance per test, so each test opens its own session here; _gsm is
        /// taken from it in the constructor, so this initializer must run first.
        /// </summary>
        private readonly RFmxInstrMX _session = new RFmxInstrMX("SimulatedAnalyzer", "");
        private readonly RFmxGsmMX _gsm;

        public ModAccTests()
        {
            _gsm = _session.GetGsmSignalConfiguration();
            // Only ModAcc is selected, so the analysis calls in these tests compute that one
            // measurement.
            _gsm.SelectMeasurements("", RFmxGsmMXMeasurementTypes.ModAcc, true);
            // With two timeslots, FetchDetectedTscArray is expected to return two entries.
            _gsm.ConfigureNumberOfTimeslots("", 2);
        }

        public void Dispose() => _session.Close();

        /// <summary>
        /// Every test except ConfiguresModAcc passes its signal through here, so all of those
        /// records have Samples points; the 2e-3 passed on is the time offset that the trace
        /// assertions later expect back.
        /// </summary>
        private void Analyze(Func<int, Complex> sample) => _gsm.AnalyzeIQ1Waveform("", "", Iq.Record(Samples, sample, 2e-3), true, 0);

        [Fact]
        public void ConfiguresModAcc()
        {
            RFmxGsmMXModAccConfiguration modAcc = _gsm.ModAcc.Configuration;
            // The Configure calls set averaging and droop compensation together; the getters below
            // read each value back. Measurement and traces are expected to be enabled even though
            // nothing here sets them.
            modAcc.ConfigureAveraging("", RFmxGsmMXModAccAveragingEnabled.True, 5);
            modAcc.ConfigureDroopCompensationEnabled("", RFmxGsmMXModAccDroopCompensationEnabled.True);
            modAcc.SetNumberOfAnalysisThreads("", 3);
            modAcc.GetAveragingEnabled("", out RFmxGsmMXModAccAveragingEnabled averaging);
            modAcc.GetAveragingCount("", out int count);
            modAcc.GetDroopCompensationEnabled("", out RFmxGsmMXModAccDroopCompensationEnabled droop);
            modAcc.GetNumberOfAnalysisThreads("", out int threads);
            modAcc.GetMeasurementEnabled("", out bool enabled);
            modAcc.GetAllTracesEnabled("", out bool traces);
            Assert.Equal((RFmxGsmMXModAccAveragingEnabled.True, 5, RFmxGsmMXModAccDroopCompensationEnabled.True, 3), (averaging, count, droop, threads));
            Assert.True(enabled && traces);

            // The individual setters must override what the Configure calls wrote; only the
            // averaging count and the enable flag are read back to confirm it.
            modAcc.SetAveragingEnabled("", RFmxGsmMXModAccAveragingEnabled.False);
            modAcc.SetAveragingCount("", 1);
            modAcc.SetDroopCompensationEnabled("", RFmxGsmMXModAccDroopCompensationEnabled.False);
            modAcc.SetMeasurementEnabled("", false);
            modAcc.SetAllTracesEnabled("", false);
            modAcc.GetAveragingCount("", out count);
            modAcc.GetMeasurementEnabled("", out enabled);
            Assert.Equal((1, false), (count, enabled));
        }

        [Fact]
        public void MeasuresAToneAtAFrequencyOffset()
        {
            // TSC 3 is set so that the detected-TSC checks below have a specific value to find.
            _gsm.ConfigureTsc("", RFmxGsmMXTsc.Tsc3);
            // A tone at Offset with no other impairment should give zero error figures and a
            // frequency error equal to Offset.
            Analyze(k => Iq.Tone(-10.0, Offset, k, 2e-3));
            RFmxGsmMXModAccResults results = _gsm.ModAcc.Results;

            // Every fetch uses a 10.0 timeout; the two discarded outputs here are the maximum peak
            // EVM and the peak symbol index.
            results.FetchEvm("", 10.0, out double rmsEvm, out double maximumRmsEvm, out double peakEvm, out _, out double evm95, out double frequencyError, out _);
            results.FetchPfer("", 10.0, out double rmsPhaseError, out _, out double peakPhaseError, out _, out double pferFrequencyError, out _);
            results.FetchEvmMagnitudeError("", 10.0, out double magnitudeError, out _);
            results.FetchEvmPhaseError("", 10.0, out double phaseError, out _);
            results.FetchEvmAmplitudeDroop("", 10.0, out double droop, out _);
            results.FetchIQImpairments("", 10.0, out double gainImbalance, out _, out _, out _);
            Assert.Equal(Offset, frequencyError, 1e-3);
            Assert.Equal(Offset, pferFrequencyError, 1e-3);
            // Zero to three places: each impairment figure must stay below 0.0005 in its own unit.
            Assert.All(new[] { rmsEvm, maximumRmsEvm, peakEvm, evm95, magnitudeError, droop, gainImbalance }, value => Assert.Equal(0.0, value, 3));
            Assert.All(new[] { rmsPhaseError, peakPhaseError, phaseError }, value => Assert.Equal(0.0, value, 3));

            results.FetchDetectedTsc("", 10.0, out RFmxGsmMXModAccDetectedTsc tsc);
            RFmxGsmMXModAccDetectedTsc[] tscs = null;
            results.FetchDetectedTscArray("", 10.0, ref tscs);
            sbyte[] bits = null;
            results.FetchDemodulatedBits("", 10.0, ref bits);
            Assert.Equal(RFmxGsmMXModAccDetectedTsc.Tsc3, tsc);
            Assert.Equal(new[] { RFmxGsmMXModAccDetectedTsc.Tsc3, RFmxGsmMXModAccDetectedTsc.Tsc3 }, tscs);
            // One bit per symbol transition, (Samples - 1) / 4 of them; a positive frequency
            // offset is expected to demodulate to all ones, and AFallingPhaseDemodulatesToZeros
            // checks the opposite sign.
            Assert.Equal((Samples - 1) / SamplesPerSymbol, bits.Length);
            Assert.All(bits, bit => Assert.Equal(1, bit));

            ComplexSingle[] constellation = null;
            results.FetchConstellationTrace("", 10.0, ref constellation);
            // This is the ceiling of Samples / 4, one point per symbol including a final partial
            // one; an 8-sample record would give (8 + 3) / 4 = 2 points against (8 - 1) / 4 = 1
            // bit.
            Assert.Equal((Samples + SamplesPerSymbol - 1) / SamplesPerSymbol, constellation.Length);
            // Each point must have a magnitude of 1 to three places, whatever level the input was
            // generated at.
            Assert.All(constellation, point => Assert.Equal(1.0, Math.Sqrt(point.Real * point.Real + point.Imaginary * point.Imaginary), 3));

            AnalogWaveform<float> evmTrace = null, magnitudeTrace = null, phaseTrace = null;
            results.FetchEvmTrace("", 10.0, ref evmTrace);
            results.FetchMagnitudeErrorTrace("", 10.0, ref magnitudeTrace);
            results.FetchPhaseErrorTrace("", 10.0, ref phaseTrace);
            // All three error traces share the record's length and timing: Samples points, the
            // 2e-3 s start passed by Analyze, the record's sample interval, and every value under
            // 0.01.
            Assert.All(new[] { evmTrace, magnitudeTrace, phaseTrace }, trace =>
            {
                Assert.Equal(Samples, trace.SampleCount);
                Assert.Equal(2e-3, trace.PrecisionTiming.TimeOffset.TotalSeconds);
                Assert.Equal(Iq.SampleInterval, trace.PrecisionTiming.SampleInterval.TotalSeconds);
                Assert.True(trace.GetRawData().All(value => Math.Abs(value) < 1e-2));
            });
        }

        [Fact]
        public void EachResultPropertyReadsWhatItsFetchGives()
        {
            // A 5% amplitude ripple, sin(k / 7) with a period of 14π ≈ 44 samples, plus a small DC
            // term gives distinct nonzero results, so a getter mixed up with another would fail
            // the comparison.
            Analyze(k => Iq.Tone(-10.0, Offset, k) * (1 + 0.05 * Math.Sin(k / 7.0)) + new Complex(0.01, 0.0));
            RFmxGsmMXModAccResults results = _gsm.ModAcc.Results;
            results.FetchEvm("", 10.0, out double meanRmsEvm, out double maximumRmsEvm, out double meanPeakEvm, out double maximumPeakEvm,
                out double evm95, out double evmFrequencyError, out int peakEvmSymbol);
            results.FetchPfer("", 10.0, out double meanRmsPhase, out double maximumRmsPhase, out double meanPeakPhase, out double maximumPeakPhase,
                out double pferFrequencyError, out int peakPhaseSymbol);
            results.FetchEvmMagnitudeError("", 10.0, out double meanMagnitude, out double maximumMagnitude);
            results.FetchEvmPhaseError("", 10.0, out double meanPhase, out double maximumPhase);
            results.FetchEvmAmplitudeDroop("", 10.0, out double meanDroop, out double maximumDroop);
            results.FetchIQImpairments("", 10.0, out double meanGain, out double maximumGain, out double meanOrigin, out double maximumOrigin);

            // This order must match the getters below. Each frequency error appears twice because
            // the single fetched value is expected from both the mean and the maximum getter, and
            // the integer symbol indices are widened to double.
            var fetched = new double[] { meanRmsEvm, maximumRmsEvm, meanPeakEvm, maximumPeakEvm, evm95, peakEvmSymbol, evmFrequencyError, evmFrequencyError,
                meanRmsPhase, maximumRmsPhase, meanPeakPhase, maximumPeakPhase, pferFrequencyError, pferFrequencyError, peakPhaseSymbol,
                meanMagnitude, maximumMagnitude, meanPhase, maximumPhase, meanDroop, maximumDroop, meanGain, maximumGain, meanOrigin, maximumOrigin };
            // i advances once per getter so that read[i] lines up with fetched[i]; the symbol
            // getters go through an int local first because an out argument cannot bind an int
            // result to a double slot.
            var read = new double[fetched.Length];
            int i = 0;
            results.GetEvmMeanRmsEvm("", out read[i++]);
            results.GetEvmMaximumRmsEvm("", out read[i++]);
            results.GetEvmMeanPeakEvm("", out read[i++]);
            results.GetEvmMaximumPeakEvm("", out read[i++]);
            results.GetEvm95thPercentileEvm("", out read[i++]);
            results.GetEvmPeakEvmSymbol("", out int symbol);
            read[i++] = symbol;
            results.GetEvmMeanFrequencyError("", out read[i++]);
            results.GetEvmMaximumFrequencyError("", out read[i++]);
            results.GetPferMeanRmsPhaseError("", out read[i++]);
            results.GetPferMaximumRmsPhaseError("", out read[i++]);
            results.GetPferMeanPeakPhaseError("", out read[i++]);
            results.GetPferMaximumPeakPhaseError("", out read[i++]);
            results.GetPferMeanFrequencyError("", out read[i++]);
            results.GetPferMaximumFrequencyError("", out read[i++]);
            results.GetPferPeakPhaseErrorSymbol("", out symbol);
            read[i++] = symbol;
            results.GetEvmMeanMagnitudeError("", out read[i++]);
            results.GetEvmMaximumMagnitudeError("", out read[i++]);
            results.GetEvmMeanPhaseError("", out read[i++]);
            results.GetEvmMaximumPhaseError("", out read[i++]);
            results.GetEvmMeanAmplitudeDroop("", out read[i++]);
            results.GetEvmMaximumAmplitudeDroop("", out read[i++]);
            results.GetMeanIQGainImbalance("", out read[i++]);
            results.GetMaximumIQGainImbalance("", out read[i++]);
            results.GetMeanIQOriginOffset("", out read[i++]);
            results.GetMaximumIQOriginOffset("", out read[i++]);
            // Exact equality: the getters must return the very doubles the fetches gave, not
            // values within a tolerance.
            Assert.Equal(fetched, read);

            results.GetEvmMeanPeakMagnitudeError("", out double peakMagnitude);
            results.GetEvmMaximumPeakMagnitudeError("", out double maximumPeakMagnitude);
            results.GetEvm95thPercentileMagnitudeError("", out double magnitude95);
            results.GetEvmMeanPeakPhaseError("", out double peakPhase);
            results.GetEvmMaximumPeakPhaseError("", out double maximumPeakPhaseProperty);
            results.GetEvm95thPercentilePhaseError("", out double phase95);
            results.GetPfer95thPercentilePhaseError("", out double pferPhase95);
            results.GetDetectedTsc("", out RFmxGsmMXModAccDetectedTsc tsc);
            // Some EVM phase properties are expected to repeat PFER results: both peak-phase
            // getters must equal the PFER mean peak phase error, and the PFER 95th percentile must
            // equal the EVM one.
            Assert.Equal((meanPeakPhase, meanPeakPhase, phase95), (peakPhase, maximumPeakPhaseProperty, pferPhase95));
            Assert.Equal(peakMagnitude, maximumPeakMagnitude);
            // The 95th percentile must lie between the mean and the peak, for magnitude here and
            // for phase on the next line.
            Assert.InRange(magnitude95, meanMagnitude, peakMagnitude);
            Assert.InRange(phase95, meanPhase, peakPhase);
            // This test calls ConfigureTsc nowhere, so the expected detected TSC is Tsc0.
            Assert.Equal(RFmxGsmMXModAccDetectedTsc.Tsc0, tsc);
        }

        [Fact]
        public void TheIQOriginOffsetReflectsADcTerm()
        {
            // dc has a magnitude 0.1 times Iq.Amplitude(-10.0), at a phase of 1 radian; the
            // expected result below does not depend on that phase.
            Complex dc = Complex.FromPolarCoordinates(Iq.Amplitude(-10.0) * 0.1, 1.0);
            Analyze(k => Iq.Tone(-10.0, Offset, k) + dc);
            _gsm.ModAcc.Results.FetchIQImpairments("", 10.0, out _, out _, out double originOffset, out _);
            // The expected origin offset compares the DC power of 0.01 with the total power 1 +
            // 0.01: 20·log10(0.1 / √1.01) ≈ -20.04 dB.
            Assert.Equal(20 * Math.Log10(0.1 / Math.Sqrt(1.01)), originOffset, 3);
        }

        [Fact]
        public void TheGainImbalanceComparesTheInPhaseAndQuadratureParts()
        {
            Analyze(k => { Complex x = Iq.Tone(-10.0, Offset, k); return new Complex(x.Real, 0.5 * x.Imaginary); });
            _gsm.ModAcc.Results.FetchIQImpairments("", 10.0, out double gainImbalance, out _, out _, out _);
            Assert.Equal(20 * Math.Log10(2.0), gainImbalance, 3);
        }

        [Fact]
        public void APhaseStepShowsAsThePeakPhaseErrorAtItsSymbol()
        {
            // A carrier whose phase jumps by 10 degrees for one sample, at symbol 150.
            Analyze(k => Complex.FromPolarCoordinates(1e-2, k == 150 * SamplesPerSymbol ? 10 * Math.PI / 180 : 0.0));
            RFmxGsmMXModAccResults results = _gsm.ModAcc.Results;
            // The peak phase error is compared to one decimal place, so the 10-degree step must
            // come back as 10.0 within rounding.
            results.FetchPfer("", 10.0, out _, out _, out double peakPhaseError, out _, out _, out int peakSymbol);
            results.FetchEvm("", 10.0, out _, out _, out double peakEvm, out _, out _, out _, out int peakEvmSymbol);
            Assert.Equal(10.0, peakPhaseError, 1);
            // The step at sample 600 must map to symbol 150 in both the PFER and the EVM fetch.
            Assert.Equal((150, 150), (peakSymbol, peakEvmSymbol));
            // EVM at the step is the distance between two unit vectors 10 degrees apart, 2·sin(5°)
            // ≈ 0.1743, expressed as a percentage: about 17.4.
            Assert.Equal(100 * 2 * Math.Sin(5 * Math.PI / 180), peakEvm, 1);
        }

        [Fact]
        public void TheAmplitudeDroopIsTheLevelsSlopePerSymbol()
        {
            // An amplitude of 10^(-0.01·k/4/20) lowers the level by 0.01 dB every 4 samples; at k
            // = 4 it is 10^-0.0005, which is -0.01 dB, so the droop per symbol is -0.01.
            Analyze(k => Complex.FromPolarCoordinates(Math.Pow(10, -0.01 * k / SamplesPerSymbol / 20), 0.0));
            _gsm.ModAcc.Results.FetchEvmAmplitudeDroop("", 10.0, out double droop, out _);
            Assert.Equal(-0.01, droop, 6);
        }

        [Fact]
        public void AFallingPhaseDemodulatesToZeros()
        {
            // Negating Offset turns the phase the other way from MeasuresAToneAtAFrequencyOffset,
            // where every bit was 1.
            Analyze(k => Iq.Tone(-10.0, -Offset, k));
            sbyte[] bits = null;
            _gsm.ModAcc.Results.FetchDemodulatedBits("", 10.0, ref bits);
            Assert.All(bits, bit => Assert.Equal(0, bit));
        }
    }
}
