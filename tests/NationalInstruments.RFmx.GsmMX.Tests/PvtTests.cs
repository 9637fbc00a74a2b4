/*
 * Exercises the GSM power-versus-time measurement on a simulated analyzer session set to two
 * timeslots. There are three tests: a configuration round trip, a steady record whose slot powers,
 * widths, mask limits and trace are checked, and a record whose second slot drops 10 dB halfway
 * through and so fails. The constructor selects only PVT; xUnit creates a fresh instance for each
 * test, and Dispose closes the session. Slot results are read both through Fetch calls and through
 * per-slot getters, and the steady-carrier test expects the two to agree exactly.
 */
using System;
using NationalInstruments.RFmx.GsmMX;
using NationalInstruments.RFmx.InstrMX;
using Xunit;

namespace NationalInstruments.RFmx.GsmMX.Tests
{
    public class PvtTests : IDisposable
    {
        /// <summary>
        /// Opened per test, since xUnit creates a new instance for each one; _gsm is taken from it
        /// in the constructor.
        /// </summary>
        private readonly RFmxInstrMX _session = new RFmxInstrMX("SimulatedAnalyzer", "");
        private readonly RFmxGsmMX _gsm;

        public PvtTests()
        {
            _gsm = _session.GetGsmSignalConfiguration();
            _gsm.SelectMeasurements("", RFmxGsmMXMeasurementTypes.Pvt, true);
            // Two timeslots, so the slot arrays hold two entries and "slot0" and "slot1" are both
            // valid.
            _gsm.ConfigureNumberOfTimeslots("", 2);
        }

        public void Dispose() => _session.Close();

        [Fact]
        public void ConfiguresPvt()
        {
            RFmxGsmMXPvtConfiguration pvt = _gsm.Pvt.Configuration;
            // Averaging is set in one call and the RBW and thread count individually; all of them
            // are read back below, and measurement and traces are expected to be enabled without
            // being set.
            pvt.ConfigureAveraging("", RFmxGsmMXPvtAveragingEnabled.True, 10, RFmxGsmMXPvtAveragingType.Log);
            pvt.SetRbwFilterBandwidth("", 500e3);
            pvt.SetNumberOfAnalysisThreads("", 2);
            pvt.GetAveragingEnabled("", out RFmxGsmMXPvtAveragingEnabled enabled);
            pvt.GetAveragingCount("", out int count);
            pvt.GetAveragingType("", out RFmxGsmMXPvtAveragingType type);
            pvt.GetRbwFilterBandwidth("", out double rbw);
            pvt.GetNumberOfAnalysisThreads("", out int threads);
            pvt.GetMeasurementEnabled("", out bool measurementEnabled);
            pvt.GetAllTracesEnabled("", out bool tracesEnabled);
            Assert.Equal((RFmxGsmMXPvtAveragingEnabled.True, 10, RFmxGsmMXPvtAveragingType.Log, 500e3, 2), (enabled, count, type, rbw, threads));
            Assert.True(measurementEnabled && tracesEnabled);

            // These setters override the values written above; only the averaging type and the
            // enable flag are read back.
            pvt.SetAveragingEnabled("", RFmxGsmMXPvtAveragingEnabled.False);
            pvt.SetAveragingCount("", 3);
            pvt.SetAveragingType("", RFmxGsmMXPvtAveragingType.Maximum);
            pvt.SetMeasurementEnabled("", false);
            pvt.SetAllTracesEnabled("", false);
            pvt.GetAveragingType("", out type);
            pvt.GetMeasurementEnabled("", out measurementEnabled);
            Assert.Equal((RFmxGsmMXPvtAveragingType.Maximum, false), (type, measurementEnabled));
        }

        [Fact]
        public void MeasuresTheSlotPowersOfACarrier()
        {
            // Two timeslots with a constant -12.0 level argument and a 1e-3 time offset, which the
            // trace timing check expects back.
            _gsm.AnalyzeIQ1Waveform("", "", Iq.Record(2 * Iq.SamplesPerTimeslot, k => Iq.Tone(-12.0, 0.0, k), 1e-3), true, 0);
            RFmxGsmMXPvtResults results = _gsm.Pvt.Results;

            results.FetchMeasurementStatus("", 10.0, out RFmxGsmMXPvtMeasurementStatus status);
            // slot1 is the second of the two slots; its average, maximum and minimum should all
            // equal the -12 dB level.
            results.FetchSlotMeasurement("slot1", 10.0, out double average, out double width, out RFmxGsmMXPvtSlotMeasurementStatus slotStatus,
                out double maximum, out double minimum, out double threshold);
            Assert.Equal(RFmxGsmMXPvtMeasurementStatus.Pass, status);
            Assert.Equal(RFmxGsmMXPvtSlotMeasurementStatus.Pass, slotStatus);
            Assert.Equal(-12.0, average, 4);
            Assert.Equal(-12.0, maximum, 4);
            Assert.Equal(-12.0, minimum, 4);
            // A steady burst fills the whole slot, so the width is one timeslot's worth of samples
            // times the sample interval, in seconds.
            Assert.Equal(Iq.SamplesPerTimeslot * Iq.SampleInterval, width, 9);
            Assert.Equal(3.0, threshold);

            double[] averages = null, widths = null, maxima = null, minima = null, thresholds = null;
            RFmxGsmMXPvtSlotMeasurementStatus[] statuses = null;
            results.FetchSlotMeasurementArray("", 10.0, ref averages, ref widths, ref statuses, ref maxima, ref minima, ref thresholds);
            Assert.Equal(2, averages.Length);
            Assert.Equal(-12.0, averages[0], 4);
            Assert.Equal(RFmxGsmMXPvtSlotMeasurementStatus.Pass, statuses[1]);

            AnalogWaveform<float> upper = null, power = null, lower = null;
            results.FetchPowerTrace("", 10.0, ref upper, ref power, ref lower);
            Assert.Equal(2 * Iq.SamplesPerTimeslot, power.SampleCount);
            Assert.Equal(Iq.SampleInterval, power.PrecisionTiming.SampleInterval.TotalSeconds);
            Assert.Equal(1e-3, lower.PrecisionTiming.TimeOffset.TotalSeconds);
            // At sample 7 the mask lines sit 4 dB above (-8) and 1 dB below (-13) the -12 dB
            // power; rounding to three places absorbs float noise.
            Assert.Equal((-12.0f, -8.0f, -13.0f), (MathF.Round(power.GetRawData()[7], 3), MathF.Round(upper.GetRawData()[7], 3), MathF.Round(lower.GetRawData()[7], 3)));

            results.GetMeasurementStatus("", out RFmxGsmMXPvtMeasurementStatus statusProperty);
            results.GetSlotAveragePower("slot1", out double averageProperty);
            results.GetSlotBurstWidth("slot1", out double widthProperty);
            results.GetSlotMaximumPower("slot1", out double maximumProperty);
            results.GetSlotMinimumPower("slot1", out double minimumProperty);
            results.GetSlotBurstThreshold("slot1", out double thresholdProperty);
            results.GetSlotMeasurementStatus("slot1", out RFmxGsmMXPvtSlotMeasurementStatus slotStatusProperty);
            // The per-slot getters must return exactly what FetchMeasurementStatus and
            // FetchSlotMeasurement gave.
            Assert.Equal((status, average, width, maximum, minimum, threshold, slotStatus),
                (statusProperty, averageProperty, widthProperty, maximumProperty, minimumProperty, thresholdProperty, slotStatusProperty));
        }

        [Fact]
        public void ASlotWithSamplesOutsideTheMaskFails()
        {
            // Slot 0 is a steady carrier; in slot 1 the second half is 10 dB down.
            int half = Iq.SamplesPerTimeslot / 2;
            // Samples from SamplesPerTimeslot + half onward use -10.0, so slot 1 has half samples
            // at 0 dB and the rest 10 dB down.
            _gsm.AnalyzeIQ1Waveform("", "", Iq.Record(2 * Iq.SamplesPerTimeslot, k => Iq.Tone(k >= Iq.SamplesPerTimeslot + half ? -10.0 : 0.0, 0.0, k)), true, 0);
            RFmxGsmMXPvtResults results = _gsm.Pvt.Results;

            results.FetchMeasurementStatus("", 10.0, out RFmxGsmMXPvtMeasurementStatus status);
            results.GetSlotMeasurementStatus("slot0", out RFmxGsmMXPvtSlotMeasurementStatus first);
            results.FetchSlotMeasurement("slot1", 10.0, out double average, out double width, out RFmxGsmMXPvtSlotMeasurementStatus second,
                out double maximum, out double minimum, out _);
            Assert.Equal(RFmxGsmMXPvtMeasurementStatus.Fail, status);
            Assert.Equal(RFmxGsmMXPvtSlotMeasurementStatus.Pass, first);
            // The overall status is Fail here even though slot0 passes.
            Assert.Equal(RFmxGsmMXPvtSlotMeasurementStatus.Fail, second);
            Assert.Equal((0.0, -10.0), (Math.Round(maximum, 4), Math.Round(minimum, 4)));
            // The average is taken over linear power: half the samples at 1 and the rest at 0.1.
            // For an even slot length this is 10·log10(0.55) ≈ -2.60 dB.
            Assert.Equal(10 * Math.Log10((half + (Iq.SamplesPerTimeslot - half) * 0.1) / Iq.SamplesPerTimeslot), average, 4);
            // Only the 0 dB half counts toward the burst width, half samples long.
            Assert.Equal(half * Iq.SampleInterval, width, 9);
        }
    }
}
