// Stand-in for the maker's NationalInstruments.Common assembly, which no registry serves:
// only the members that the GSM library, its tests and its example call.
using System;

namespace NationalInstruments
{
    /// <summary>A complex number of two single-precision parts; blittable, it crosses P/Invoke.</summary>
    public struct ComplexSingle
    {
        public float Real;
        public float Imaginary;

        public ComplexSingle(float real, float imaginary)
        {
            Real = real;
            Imaginary = imaginary;
        }
    }

    /// <summary>A time span in seconds.</summary>
    public sealed class PrecisionTimeSpan
    {
        public PrecisionTimeSpan(double seconds)
        {
            TotalSeconds = seconds;
        }

        public double TotalSeconds { get; }
    }

    /// <summary>The timing of a waveform sampled at a regular interval.</summary>
    public sealed class PrecisionWaveformTiming
    {
        private PrecisionWaveformTiming(PrecisionTimeSpan sampleInterval, PrecisionTimeSpan timeOffset)
        {
            SampleInterval = sampleInterval;
            TimeOffset = timeOffset;
        }

        public PrecisionTimeSpan SampleInterval { get; }

        public PrecisionTimeSpan TimeOffset { get; }

        public static PrecisionWaveformTiming CreateWithRegularInterval(PrecisionTimeSpan sampleInterval, PrecisionTimeSpan timeOffset)
        {
            return new PrecisionWaveformTiming(sampleInterval, timeOffset);
        }
    }

    [Flags]
    public enum WaveformChangeType
    {
        ValuesChanged = 1,
        SizeChanged = 2,
    }

    /// <summary>A complex waveform: its samples and their timing.</summary>
    public sealed class ComplexWaveform<T>
    {
        private readonly T[] _samples;

        public ComplexWaveform(T[] samples, PrecisionWaveformTiming timing)
        {
            _samples = samples ?? throw new ArgumentNullException(nameof(samples));
            PrecisionTiming = timing ?? throw new ArgumentNullException(nameof(timing));
        }

        public PrecisionWaveformTiming PrecisionTiming { get; }

        public int SampleCount => _samples.Length;

        public T[] GetRawData() => _samples;
    }

    /// <summary>The service through which a driver fills an analog waveform in place.</summary>
    public interface IAnalogWaveformService2<T>
    {
        void InvalidateData();

        ArraySegment<T> RequestBuffer(int sampleCount);

        void SetTimingNoChangedEvent(PrecisionWaveformTiming timing);

        void OnChanged(int startIndex, int count, WaveformChangeType changeType);
    }

    /// <summary>A real waveform: its samples and their timing.</summary>
    public sealed class AnalogWaveform<T> : IServiceProvider
    {
        private T[] _samples;

        public AnalogWaveform(int sampleCount)
        {
            _samples = new T[sampleCount];
            PrecisionTiming = PrecisionWaveformTiming.CreateWithRegularInterval(new PrecisionTimeSpan(1.0), new PrecisionTimeSpan(0.0));
        }

        public int SampleCount => _samples.Length;

        public PrecisionWaveformTiming PrecisionTiming { get; private set; }

        public T[] GetRawData() => _samples;

        object IServiceProvider.GetService(Type serviceType)
        {
            return serviceType == typeof(IAnalogWaveformService2<T>) ? new Service(this) : null;
        }

        private sealed class Service : IAnalogWaveformService2<T>
        {
            private readonly AnalogWaveform<T> _waveform;

            internal Service(AnalogWaveform<T> waveform)
            {
                _waveform = waveform;
            }

            public void InvalidateData()
            {
                Array.Clear(_waveform._samples, 0, _waveform._samples.Length);
            }

            // Hands back the waveform's own storage, resized to sampleCount, for the driver to write into.
            public ArraySegment<T> RequestBuffer(int sampleCount)
            {
                if (_waveform._samples.Length != sampleCount)
                {
                    _waveform._samples = new T[sampleCount];
                }
                return new ArraySegment<T>(_waveform._samples, 0, sampleCount);
            }

            public void SetTimingNoChangedEvent(PrecisionWaveformTiming timing)
            {
                _waveform.PrecisionTiming = timing;
            }

            // Nothing listens for changes to a waveform in this stand-in.
            public void OnChanged(int startIndex, int count, WaveformChangeType changeType)
            {
            }
        }
    }
}

namespace NationalInstruments.Restricted
{
    /// <summary>The base of the maker's exception builders; nothing more is called.</summary>
    public class ExceptionBuilderBase
    {
    }
}
