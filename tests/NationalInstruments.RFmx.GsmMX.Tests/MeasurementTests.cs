/*
 * Runs the PVT measurement on the simulated analyzer and checks what it reports. It covers
 * acquisitions started with Initiate and records that the caller passes to AnalyzeIQ. Each test
 * opens its own session, takes the default GSM signal with PVT selected, and reads a slot's
 * average power through SlotAveragePower. The tests cover measurement status, software triggering
 * and aborting, caller records, named results and their clearing, and a fetch from a measurement
 * that was not selected.
 */
using System;
using NationalInstruments.RFmx.GsmMX;
using NationalInstruments.RFmx.InstrMX;
using Xunit;

namespace NationalInstruments.RFmx.GsmMX.Tests
{
    public class MeasurementTests : IDisposable
    {
        private readonly RFmxInstrMX _session = new RFmxInstrMX("SimulatedAnalyzer", "");
        private readonly RFmxGsmMX _gsm;

        public MeasurementTests()
        {
            _gsm = _session.GetGsmSignalConfiguration();
            // PVT is the only measurement selected, which is why the ModAcc fetch in the last test
            // fails.
            _gsm.SelectMeasurements("", RFmxGsmMXMeasurementTypes.Pvt, true);
        }

        public void Dispose() => _session.Close();

        private double SlotAveragePower(string selector)
        {
            // Fetches with a 10 s timeout and keeps only the first output, the slot's average
            // power. The selector chooses the result name and the slot.
            _gsm.Pvt.Results.FetchSlotMeasurement(selector, 10.0, out double average, out _, out _, out _, out _, out _);
            return average;
        }

        [Fact]
        public void RunsAMeasurementOnTheAnalyzersInput()
        {
            _gsm.ConfigureReferenceLevel("", -10.0);
            _gsm.Initiate("", "");
            _gsm.CheckMeasurementStatus("", out bool done);
            _gsm.WaitForMeasurementComplete("", 10.0);
            Assert.True(done);
            // With no trigger configured, the measurement is already done after Initiate, and the
            // simulated input reads exactly the −10 dBm reference level.
            Assert.Equal(-10.0, SlotAveragePower(""), 6);

            _gsm.SetReferenceLevelHeadroom("", 1.5);
            _gsm.AutoLevel("", 1e-3, out double referenceLevel);
            _gsm.GetReferenceLevel("", out double configured);
            // The test expects AutoLevel to return the −10 dBm level plus the 1.5 dB headroom,
            // which is −8.5, and to store that value as the reference level.
            Assert.Equal(-8.5, referenceLevel, 6);
            Assert.Equal(referenceLevel, configured);
            Assert.Equal(0, _gsm.AbortMeasurements(""));
        }

        [Fact]
        public void ASoftwareTriggeredMeasurementWaitsForTheTrigger()
        {
            _gsm.ConfigureSoftwareEdgeTrigger("", 0.0, true);
            _gsm.Initiate("", "");

            _gsm.CheckMeasurementStatus("", out bool done);
            // Until the software trigger arrives, the measurement stays pending. A 0.1 s wait and
            // a fetch both fail with RFmxException.
            Assert.False(done);
            Assert.Throws<RFmxException>(() => _gsm.WaitForMeasurementComplete("", 0.1));
            Assert.Throws<RFmxException>(() => SlotAveragePower(""));

            _gsm.SendSoftwareEdgeTrigger();
            _gsm.CheckMeasurementStatus("", out done);
            Assert.True(done);
            // Once triggered it completes and reads 0 dBm, with no reference level configured in
            // this test.
            Assert.Equal(0.0, SlotAveragePower(""), 6);
        }

        [Fact]
        public void AbortingDropsAMeasurementThatWaitsForItsTrigger()
        {
            _gsm.ConfigureSoftwareEdgeTrigger("", 0.0, true);
            _gsm.Initiate("", "");
            _gsm.AbortMeasurements("");

            _gsm.CheckMeasurementStatus("", out bool done);
            Assert.True(done);
            // After the abort, the status reads done, but the fetch reports that no result exists.
            Assert.Contains("The result does not exist.", Assert.Throws<RFmxException>(() => SlotAveragePower("")).Message);
        }

        [Fact]
        public void AnalyzesACallersRecord()
        {
            // Two timeslots of a −20 dBm tone; the fetch of "slot1" below reads the second slot.
            var record = Iq.Record(2 * Iq.SamplesPerTimeslot, k => Iq.Tone(-20.0, 0.0, k));
            _gsm.ConfigureNumberOfTimeslots("", 2);

            _gsm.AnalyzeIQ("", "", record, true, out bool averagingDone);
            Assert.True(averagingDone);
            Assert.Equal(-20.0, SlotAveragePower("slot1"), 4);

            // A second analysis into the default result replaces the first, so the empty selector
            // now reads −30.
            _gsm.AnalyzeIQ1Waveform("", "", Iq.Record(2 * Iq.SamplesPerTimeslot, k => Iq.Tone(-30.0, 0.0, k)), true, 0);
            Assert.Equal(-30.0, SlotAveragePower(""), 4);
        }

        [Fact]
        public void InitiateMeasuresTheLastAnalyzedRecord()
        {
            _gsm.AnalyzeIQ1Waveform("", "", Iq.Record(Iq.SamplesPerTimeslot, k => Iq.Tone(-25.0, 0.0, k)), true, 0);
            _gsm.ConfigureReferenceLevel("", 0.0);
            // Initiate measures the last analyzed record: it reads −25 dBm even though the
            // reference level is 0.
            _gsm.Initiate("", "");
            Assert.Equal(-25.0, SlotAveragePower(""), 4);
        }

        [Fact]
        public void RefusesAnEmptyRecordOrSampleInterval()
        {
            // A null record surfaces as RFmxException rather than an argument exception. A zero
            // sample interval is refused as an invalid record.
            Assert.Throws<RFmxException>(() => _gsm.AnalyzeIQ1Waveform("", "", null, true, 0));
            var timing = PrecisionWaveformTiming.CreateWithRegularInterval(new PrecisionTimeSpan(0.0), new PrecisionTimeSpan(0.0));
            var noInterval = new ComplexWaveform<ComplexSingle>(new ComplexSingle[8], timing);
            Assert.Contains("The IQ record is not valid.", Assert.Throws<RFmxException>(() => _gsm.AnalyzeIQ1Waveform("", "", noInterval, true, 0)).Message);
        }

        [Fact]
        public void KeepsNamedResults()
        {
            _gsm.ConfigureReferenceLevel("", -5.0);
            // Initiate takes the result name built by BuildResultString, while AnalyzeIQ1Waveform
            // is given the plain name. In "second", slot 0 is at −40 dBm and slot 1 at −15 dBm.
            _gsm.Initiate("", RFmxGsmMX.BuildResultString("first"));
            _gsm.ConfigureNumberOfTimeslots("", 2);
            _gsm.AnalyzeIQ1Waveform("", "second", Iq.Record(2 * Iq.SamplesPerTimeslot, k => Iq.Tone(k < Iq.SamplesPerTimeslot ? -40.0 : -15.0, 0.0, k)), true, 0);

            Assert.Equal(-5.0, SlotAveragePower(RFmxGsmMX.BuildResultString("first")), 4);
            Assert.Equal(-15.0, SlotAveragePower(RFmxGsmMX.BuildSlotString(RFmxGsmMX.BuildResultString("second"), 1)), 4);
            // Names come back in the order they were created. defaultExists is false because
            // nothing has written the unnamed result yet.
            _gsm.GetAllNamedResultNames("", out string[] names, out bool defaultExists);
            Assert.Equal(new[] { "first", "second" }, names);
            Assert.False(defaultExists);

            _gsm.ClearNamedResult(RFmxGsmMX.BuildResultString("first"));
            // After "first" is cleared, fetching it fails. The Initiate with an empty name then
            // creates the default result.
            Assert.Throws<RFmxException>(() => SlotAveragePower("result::first"));
            _gsm.Initiate("", "");
            _gsm.GetAllNamedResultNames("", out names, out defaultExists);
            Assert.Equal(new[] { "second" }, names);
            Assert.True(defaultExists);

            // ClearAllNamedResults removes every named result but keeps the default one.
            _gsm.ClearAllNamedResults("");
            _gsm.GetAllNamedResultNames("", out names, out defaultExists);
            Assert.Empty(names);
            Assert.True(defaultExists);
        }

        [Fact]
        public void AFetchOfAMeasurementThatDidNotRunFails()
        {
            _gsm.Initiate("", "");
            // Only PVT was selected, so this run has no ModAcc results to fetch.
            var error = Assert.Throws<RFmxException>(() => _gsm.ModAcc.Results.FetchEvm("", 10.0, out _, out _, out _, out _, out _, out _, out _));
            Assert.Contains("The measurement was not run for this result.", error.Message);
        }
    }
}
