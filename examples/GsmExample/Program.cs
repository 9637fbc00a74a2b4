// Measures a GSM carrier with the library: three timeslots of a constant-envelope carrier at -10 dBm,
// 2 kHz off the channel's center, analyzed by ModAcc, ORFS and PvT on the simulated analyzer.
using System;
using NationalInstruments;
using NationalInstruments.RFmx.GsmMX;
using NationalInstruments.RFmx.InstrMX;

const int Timeslots = 3;
// 6/(4 × 1,625,000) s is a quarter of a GSM symbol period, so the waveform carries four samples
// per symbol, about 0.923 µs apart.
const double SampleInterval = 6.0 / (4 * 1625000.0);
const double FrequencyOffset = 2e3;
// -10 dBm is 10^((-10 - 30)/10) = 1e-4 W, and its square root, 0.01, is the IQ magnitude whose
// square gives that power.
double amplitude = Math.Sqrt(Math.Pow(10, (-10.0 - 30) / 10));

using var session = new RFmxInstrMX("SimulatedAnalyzer", "");
RFmxGsmMX gsm = session.GetGsmSignalConfiguration();
// P-GSM uplink places a carrier at 890 MHz + 0.2 MHz × ARFCN, so ARFCN 62 gives the 902.4 MHz that
// is printed below.
gsm.ConfigureFrequencyArfcn("", RFmxGsmMXLinkDirection.Uplink, RFmxGsmMXBand.Pgsm, 62);
gsm.ConfigureReferenceLevel("", 0.0);
gsm.ConfigureNumberOfTimeslots("", Timeslots);
gsm.SelectMeasurements("", RFmxGsmMXMeasurementTypes.ModAcc | RFmxGsmMXMeasurementTypes.Orfs | RFmxGsmMXMeasurementTypes.Pvt, true);
gsm.GetCenterFrequency("", out double centerFrequency);
Console.WriteLine($"P-GSM uplink ARFCN 62: {centerFrequency / 1e6:F1} MHz");

// One timeslot spans 156.25 symbols. At four samples per symbol that is 625 samples, so the buffer
// holds exactly the configured number of slots.
var samples = new ComplexSingle[Timeslots * 625];
for (int k = 0; k < samples.Length; k++)
{
    // The phase grows linearly with the sample index, by about 0.0116 rad per sample. This makes a
    // constant-magnitude tone 2 kHz above the channel center.
    double phase = 2 * Math.PI * FrequencyOffset * k * SampleInterval;
    samples[k] = new ComplexSingle((float)(amplitude * Math.Cos(phase)), (float)(amplitude * Math.Sin(phase)));
}
var timing = PrecisionWaveformTiming.CreateWithRegularInterval(new PrecisionTimeSpan(SampleInterval), new PrecisionTimeSpan(0.0));
gsm.AnalyzeIQ1Waveform("", "", new ComplexWaveform<ComplexSingle>(samples, timing), true, 0);

double[] average = null, width = null, maximum = null, minimum = null, threshold = null;
RFmxGsmMXPvtSlotMeasurementStatus[] slotStatus = null;
// The null arrays are filled by the fetch with one entry per analyzed slot, and the loop below
// takes its count from them.
gsm.Pvt.Results.FetchSlotMeasurementArray("", 10.0, ref average, ref width, ref slotStatus, ref maximum, ref minimum, ref threshold);
gsm.Pvt.Results.FetchMeasurementStatus("", 10.0, out RFmxGsmMXPvtMeasurementStatus pvtStatus);
for (int slot = 0; slot < average.Length; slot++)
{
    Console.WriteLine($"PvT slot {slot}: average {average[slot]:F2} dBm, burst width {width[slot] * 1e6:F1} us, {slotStatus[slot]}");
}
Console.WriteLine($"PvT: {pvtStatus}");

gsm.ModAcc.Results.FetchEvm("", 10.0, out double rmsEvm, out _, out double peakEvm, out _, out _, out double frequencyError, out _);
Console.WriteLine($"ModAcc: RMS EVM {rmsEvm:F3} %, peak EVM {peakEvm:F3} %, frequency error {frequencyError:F1} Hz");

double[] lowerRelative = null, upperRelative = null, lowerAbsolute = null, upperAbsolute = null;
gsm.Orfs.Results.FetchModulationResultsArray("", 10.0, out double carrierPower, ref lowerRelative, ref upperRelative, ref lowerAbsolute, ref upperAbsolute);
Console.WriteLine($"ORFS modulation: carrier {carrierPower:F2} dBm");
// The count comes from the upper array and also indexes the lower one, so both are taken to have
// one entry per offset.
for (int offset = 0; offset < upperRelative.Length; offset++)
{
    gsm.Orfs.Configuration.GetModulationOffsetFrequency(RFmxGsmMX.BuildOffsetString("", offset), out float offsetFrequency);
    Console.WriteLine($"  +/-{offsetFrequency / 1e3,6:F0} kHz: lower {lowerRelative[offset],7:F1} dB, upper {upperRelative[offset],7:F1} dB");
}

try
{
    // P-GSM numbers its channels 1 to 124, so 200 lies outside the band and the RFmxException is
    // reported below.
    gsm.ConfigureFrequencyArfcn("", RFmxGsmMXLinkDirection.Uplink, RFmxGsmMXBand.Pgsm, 200);
}
catch (RFmxException error)
{
    Console.WriteLine("P-GSM ARFCN 200 is refused:");
    Console.WriteLine(error.Message);
}
