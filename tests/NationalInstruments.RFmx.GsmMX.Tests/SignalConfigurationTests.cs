/*
 * Tests GSM signal configurations obtained from a session on a simulated analyzer. They check that
 * signals are looked up by name, with or without the "signal::" prefix, and that repeat lookups
 * return the same instance. They also check that each signal keeps its own settings, that a clone
 * copies them, and that deleting or disposing a signal makes the session hand out a fresh
 * instance.
 */
using System;
using NationalInstruments.RFmx.GsmMX;
using NationalInstruments.RFmx.InstrMX;
using Xunit;

namespace NationalInstruments.RFmx.GsmMX.Tests
{
    public class SignalConfigurationTests
    {
        [Fact]
        public void OpensTheDefaultAndNamedSignals()
        {
            using var session = new RFmxInstrMX("SimulatedAnalyzer", "");
            RFmxGsmMX gsm = session.GetGsmSignalConfiguration();
            RFmxGsmMX named = session.GetGsmSignalConfiguration("signal::Burst");

            Assert.Equal("", gsm.SignalConfigurationName);
            Assert.Equal("Burst", named.SignalConfigurationName);
            // Repeat lookups of a name return the cached instance, and "Burst" matches the earlier
            // "signal::Burst".
            Assert.Same(gsm, session.GetGsmSignalConfiguration());
            Assert.Same(named, session.GetGsmSignalConfiguration("Burst"));
            // A prefix followed by an empty name is rejected rather than treated as the default
            // signal.
            Assert.Throws<ArgumentException>(() => session.GetGsmSignalConfiguration("signal::"));
        }

        [Fact]
        public void NamedSignalsKeepTheirOwnSettings()
        {
            using var session = new RFmxInstrMX("SimulatedAnalyzer", "");
            RFmxGsmMX gsm = session.GetGsmSignalConfiguration();
            RFmxGsmMX named = session.GetGsmSignalConfiguration("Burst");

            gsm.ConfigureFrequency("", 935.2e6);
            named.ConfigureFrequency("", 1805.2e6);

            gsm.GetCenterFrequency("", out double defaultFrequency);
            named.GetCenterFrequency("", out double namedFrequency);
            Assert.Equal(935.2e6, defaultFrequency);
            Assert.Equal(1805.2e6, namedFrequency);
        }

        [Fact]
        public void ClonesDeletesAndDisposesSignals()
        {
            using var session = new RFmxInstrMX("SimulatedAnalyzer", "");
            RFmxGsmMX gsm = session.GetGsmSignalConfiguration();
            gsm.ConfigureReferenceLevel("", -12.0);

            // The clone takes the reference level of -12.0 set on its source.
            gsm.CloneSignalConfiguration("signal::Copy", out RFmxGsmMX copy);
            copy.GetReferenceLevel("", out double copiedLevel);
            Assert.Equal("Copy", copy.SignalConfigurationName);
            Assert.Equal(-12.0, copiedLevel);

            copy.DeleteSignalConfiguration();
            Assert.True(copy.IsDisposed);
            Assert.Throws<ObjectDisposedException>(() => copy.GetReferenceLevel("", out _));
            // Once deleted, the name yields a new object whose reference level reads back as 0.0,
            // not -12.0.
            RFmxGsmMX reopened = session.GetGsmSignalConfiguration("Copy");
            Assert.NotSame(copy, reopened);
            reopened.GetReferenceLevel("", out double freshLevel);
            Assert.Equal(0.0, freshLevel);

            gsm.Dispose();
            Assert.True(gsm.IsDisposed);
            // Disposing the default signal also removes it from the cache, so the next lookup
            // builds another one.
            Assert.NotSame(gsm, session.GetGsmSignalConfiguration());
        }
    }
}
