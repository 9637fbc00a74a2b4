namespace NationalInstruments.RFmx.InstrMX
{
    /// <summary>
    /// Contains extension methods for <see cref="RFmxInstrMX"/> class.
    /// </summary>
    public static class RFmxGsmMXExtension
    {
        /// <summary>
        /// Returns an object that you can use to configure a GSM signal.
        /// </summary>
        /// <param name="instrSession">Specifies an instance of <see cref="RFmxInstrMX"/> class that you can use to initialize RFmx session.</param>
        public static NationalInstruments.RFmx.GsmMX.RFmxGsmMX GetGsmSignalConfiguration(this RFmxInstrMX instrSession)
        {
            return NationalInstruments.RFmx.GsmMX.Internal.RFmxGsmMXSignalConfiguration.GetGsmSignalConfiguration(instrSession);
        }

        /// <summary>
        /// Returns a GSM signal configuration for the specified signal name.
        /// </summary>
        /// <param name="instrSession">Specifies an instance of <see cref="RFmxInstrMX"/> class that you can use to initialize RFmx session.</param>
        /// <param name="signalName">Specifies the name of the signal instance.</param>
        public static NationalInstruments.RFmx.GsmMX.RFmxGsmMX GetGsmSignalConfiguration(this RFmxInstrMX instrSession, string signalName)
        {
            string paramName = "signalName";
            // The qualifier is stripped before the empty check, so a name that is empty once its
            // qualifier is removed is rejected as well.
            string subSignal = NationalInstruments.RFmx.GsmMX.Internal.RFmxGsmMXParameterCheck.ValidateAndRemoveSignalQualifier(signalName, paramName);
            // This checks the stripped name, not the raw argument.
            NationalInstruments.RFmx.GsmMX.Internal.RFmxGsmMXParameterCheck.ValidateSignalNotEmpty(subSignal, paramName);
            // Only the stripped name is passed on. The original signalName never reaches the
            // signal configuration.
            return NationalInstruments.RFmx.GsmMX.Internal.RFmxGsmMXSignalConfiguration.GetGsmSignalConfiguration(instrSession, subSignal);
        }
    }
}
