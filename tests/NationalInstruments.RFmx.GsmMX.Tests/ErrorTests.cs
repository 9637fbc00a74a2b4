/*
 * Checks how failures surface from the GSM signal. A driver status becomes an RFmxException that
 * carries the driver's text and the error code. A null or qualified selector string raises an
 * argument exception instead.
 */
using System;
using NationalInstruments.RFmx.GsmMX;
using NationalInstruments.RFmx.InstrMX;
using Xunit;

namespace NationalInstruments.RFmx.GsmMX.Tests
{
    public class ErrorTests : IDisposable
    {
        private readonly RFmxInstrMX _session = new RFmxInstrMX("SimulatedAnalyzer", "");
        private readonly RFmxGsmMX _gsm;

        public ErrorTests()
        {
            _gsm = _session.GetGsmSignalConfiguration();
        }

        public void Dispose() => _session.Close();

        [Fact]
        public void ADriverErrorBecomesAnRFmxExceptionWithTheDriversText()
        {
            // ARFCN 811 lies past the PCS 1900 channels, so the driver fails with code -380004.
            // The message begins with a fixed prefix, then the driver's text for that code and the
            // rejected ARFCN. It ends with the code on a line of its own.
            var error = Assert.Throws<RFmxException>(() => _gsm.ConfigureFrequencyArfcn("", RFmxGsmMXLinkDirection.Downlink, RFmxGsmMXBand.Pcs1900, 811));

            _gsm.GetErrorString(-380004, out string text);
            Assert.StartsWith("TELRAVIK-RFmx GSM Error: " + text + " ARFCN 811", error.Message);
            Assert.EndsWith(Environment.NewLine + "Error Code: -380004", error.Message);

            // Reporting the error consumed it.
            _gsm.GetError(out int code, out string description);
            _gsm.GetWarning(out int warning, out _);
            Assert.Equal((0, "", 0), (code, description, warning));
        }

        [Fact]
        public void RefusesNullAndQualifiedSelectorStrings()
        {
            // A null selector throws ArgumentNullException. A selector that names another signal
            // throws ArgumentException, not RFmxException, with the selector-format message.
            Assert.Throws<ArgumentNullException>(() => _gsm.ConfigureFrequency(null, 900e6));
            var error = Assert.Throws<ArgumentException>(() => _gsm.ConfigureFrequency("signal::Other", 900e6));
            Assert.StartsWith("TELRAVIK-RFmx GSM Error: Incorrect selector string format.", error.Message);
        }

        [Fact]
        public void AnUnknownSelectorPartIsADriverError()
        {
            // An unknown selector part with no qualifier becomes a driver error whose message
            // names that part.
            var error = Assert.Throws<RFmxException>(() => _gsm.ConfigureFrequency("carrier0", 900e6));
            Assert.Contains("carrier0", error.Message);
        }
    }
}
