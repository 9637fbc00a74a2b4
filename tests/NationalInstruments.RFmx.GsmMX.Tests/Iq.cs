/*
 * Builds IQ records for the measurement tests. Record samples a caller's function at a fixed
 * interval into a ComplexWaveform, and Tone supplies constant-power complex exponentials to feed
 * it.
 */
using System;
using System.Numerics;

namespace NationalInstruments.RFmx.GsmMX.Tests
{
    /// <summary>Builds the IQ records that the tests analyze.</summary>
    internal static class Iq
    {
        /// <summary>
        /// 6 / 6,500,000 s ≈ 923.1 ns, so the 625 samples of one timeslot span about 576.9 µs.
        /// </summary>
        internal const double SampleInterval = 6.0 / (4 * 1625000.0);
        internal const int SamplesPerTimeslot = 625;

        /// <summary>
        /// Returns the magnitude whose square is the power in watts: −20 dBm → 10⁻⁵ W → about
        /// 0.00316.
        /// </summary>
        internal static double Amplitude(double dbm) => Math.Sqrt(Math.Pow(10, (dbm - 30) / 10));

        internal static ComplexWaveform<ComplexSingle> Record(int count, Func<int, Complex> sample, double x0 = 0.0)
        {
            var samples = new ComplexSingle[count];
            for (int k = 0; k < count; k++)
            {
                Complex x = sample(k);
                // Each sample is narrowed to float, which keeps about seven significant digits.
                samples[k] = new ComplexSingle((float)x.Real, (float)x.Imaginary);
            }
            var timing = PrecisionWaveformTiming.CreateWithRegularInterval(new PrecisionTimeSpan(SampleInterval), new PrecisionTimeSpan(x0));
            return new ComplexWaveform<ComplexSingle>(samples, timing);
        }

        /// <summary>A tone at a frequency offset from the carrier, of the given power.</summary>
        internal static Complex Tone(double dbm, double frequency, int k, double x0 = 0.0)
        {
            // The magnitude is fixed, so every sample carries the requested power. At frequency 0
            // the phase is 0 and every sample is the same real value.
            return Complex.FromPolarCoordinates(Amplitude(dbm), 2 * Math.PI * frequency * (x0 + k * SampleInterval));
        }
    }
}
