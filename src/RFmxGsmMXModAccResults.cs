/*
 * Provides read access to modulation-accuracy results held by a GSM session. Every method here
 * follows the same steps. It takes the session's read lock and converts the caller's selector
 * together with the session's SignalConfigurationName. It then forwards the request and releases
 * the lock in a finally block. Fetch methods take a timeout and call Session.Impl, returning
 * arrays, traces or several related scalars at once. Get methods take no timeout and read one
 * property through Session.Properties.GetDouble or GetInt by property id. Each returns the int
 * status of the layer it calls, unchanged, and no call depends on another having run first.
 */
namespace NationalInstruments.RFmx.GsmMX
{
    /// <summary>
    /// Declares no fields of its own, so the only state it touches is the Session reached through
    /// the base type. That Session is shared with every other call on the same session object.
    /// </summary>
    public sealed class RFmxGsmMXModAccResults : RFmxGsmMXSubObject
    {
        /// <summary>
        /// The constructor is internal, so only code in the same assembly can create this class,
        /// and it must do so with an existing session. The session is passed straight to the base
        /// constructor, which is where the Session member used by every method below comes from.
        /// </summary>
        internal RFmxGsmMXModAccResults(RFmxGsmMX session) : base(session)
        {
        }

        /// <summary>
        /// Returns demodulated bits as an sbyte array passed by ref. Because of ref, the callee may
        /// assign a different array to the caller's variable, so the caller should read bits after
        /// the call rather than through a reference it saved earlier.
        /// </summary>
        public int FetchDemodulatedBits(string selectorString, double timeout, ref sbyte[] bits)
        {
            try
            {
                // The lock is entered inside the try, so the finally block runs on every exit
                // path. That includes an exception thrown by selector validation or by the Impl
                // call, and it keeps the session's lock from being left held after a failed call.
                Session.SessionFunctionLock.EnterReadLock();

                // Only the string returned here is sent on; the caller's raw selectorString never
                // reaches Impl. The session's current SignalConfigurationName is read while the
                // read lock is held, so the name and the fetch come from the same locked section.
                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                // The status code from Impl is returned as is. This wrapper does not inspect it,
                // so whatever Impl left in bits is what the caller sees, whether the status is
                // zero or not.
                return Session.Impl.ModAccFetchDemodulatedBits(resultSelectorString, timeout, ref bits);
            }
            finally
            {
                // Pairs with the EnterReadLock at the top of the try; every method in this class
                // uses the same enter/exit pairing.
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Fetches every detected TSC value as an array of the enum type, passed by ref so the
        /// callee may replace the caller's array. FetchDetectedTsc returns a single value, and
        /// GetDetectedTsc reads the same kind of value as a property with no timeout.
        /// </summary>
        public int FetchDetectedTscArray(string selectorString, double timeout, ref RFmxGsmMXModAccDetectedTsc[] detectedTsc)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                // The array goes straight through to Impl; no length or null check is made in this
                // wrapper.
                return Session.Impl.ModAccFetchDetectedTscArray(resultSelectorString, timeout, ref detectedTsc);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// The single-value form of FetchDetectedTsc, using out instead of ref. C# requires Impl to
        /// assign detectedTsc before it returns normally, so the caller always gets some value
        /// back, even alongside a nonzero status.
        /// </summary>
        public int FetchDetectedTsc(string selectorString, double timeout, out RFmxGsmMXModAccDetectedTsc detectedTsc)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Impl.ModAccFetchDetectedTsc(resultSelectorString, timeout, out detectedTsc);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Returns the mean and maximum amplitude droop in one Impl call. The same two figures can
        /// also be read one at a time with GetEvmMeanAmplitudeDroop and
        /// GetEvmMaximumAmplitudeDroop, which take no timeout and use property ids instead of Impl.
        /// </summary>
        public int FetchEvmAmplitudeDroop(string selectorString, double timeout, out double meanAmplitudeDroop, out double maximumAmplitudeDroop)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Impl.ModAccFetchEvmAmplitudeDroop(resultSelectorString, timeout, out meanAmplitudeDroop, out maximumAmplitudeDroop);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Returns the mean and maximum magnitude error together. Their single-value counterparts
        /// are GetEvmMeanMagnitudeError and GetEvmMaximumMagnitudeError. The peak and
        /// 95th-percentile magnitude figures are not part of this call's outputs.
        /// </summary>
        public int FetchEvmMagnitudeError(string selectorString, double timeout, out double meanMagnitudeError, out double maximumMagnitudeError)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Impl.ModAccFetchEvmMagnitudeError(resultSelectorString, timeout, out meanMagnitudeError, out maximumMagnitudeError);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Returns the mean and maximum phase error together. The mean-peak, maximum-peak and
        /// 95th-percentile phase error figures are available only through their own Get methods
        /// further down.
        /// </summary>
        public int FetchEvmPhaseError(string selectorString, double timeout, out double meanPhaseError, out double maximumPhaseError)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Impl.ModAccFetchEvmPhaseError(resultSelectorString, timeout, out meanPhaseError, out maximumPhaseError);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Returns the EVM trace as an AnalogWaveform&lt;float&gt; passed by ref, so the callee may
        /// hand back a different waveform object than the one passed in. No property-based Get
        /// counterpart exists for any of the traces.
        /// </summary>
        public int FetchEvmTrace(string selectorString, double timeout, ref AnalogWaveform<float> evm)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Impl.ModAccFetchEvmTrace(resultSelectorString, timeout, ref evm);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Gathers seven results in one Impl call under one lock acquisition and one selector
        /// validation. Reading the same data through the property getters (GetEvmMeanRmsEvm,
        /// GetEvmMaximumRmsEvm, GetEvmMeanPeakEvm, GetEvmMaximumPeakEvm, GetEvm95thPercentileEvm,
        /// GetEvmMeanFrequencyError, GetEvmPeakEvmSymbol) takes seven locks and seven validations
        /// instead. Only the mean frequency error is included here; the maximum has to be read with
        /// GetEvmMaximumFrequencyError.
        /// </summary>
        public int FetchEvm(string selectorString, double timeout, out double meanRmsEvm, out double maximumRmsEvm, out double meanPeakEvm, out double maximumPeakEvm, out double ninetyFifthPercentileEvm, out double meanFrequencyError, out int peakEvmSymbol)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                // The seven out arguments are passed in the same order as the parameters. Swapping
                // two of them would not cause a compile error for the double arguments, so the
                // order has to be kept by hand.
                return Session.Impl.ModAccFetchEvm(resultSelectorString, timeout, out meanRmsEvm, out maximumRmsEvm, out meanPeakEvm, out maximumPeakEvm, out ninetyFifthPercentileEvm, out meanFrequencyError, out peakEvmSymbol);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Returns four IQ figures, the mean and maximum gain imbalance and the mean and maximum
        /// origin offset, in one call. Each also has its own Get method that reads one property.
        /// </summary>
        public int FetchIQImpairments(string selectorString, double timeout, out double meanIQGainImbalance, out double maximumIQGainImbalance, out double meanIQOriginOffset, out double maximumIQOriginOffset)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Impl.ModAccFetchIQImpairments(resultSelectorString, timeout, out meanIQGainImbalance, out maximumIQGainImbalance, out meanIQOriginOffset, out maximumIQOriginOffset);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Returns the magnitude error trace by ref, as FetchEvmTrace does for EVM; the waveform
        /// object the caller holds after the call is the one to use.
        /// </summary>
        public int FetchMagnitudeErrorTrace(string selectorString, double timeout, ref AnalogWaveform<float> magnitudeError)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Impl.ModAccFetchMagnitudeErrorTrace(resultSelectorString, timeout, ref magnitudeError);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Returns the phase error trace by ref in the same way as the other two trace fetches.
        /// </summary>
        public int FetchPhaseErrorTrace(string selectorString, double timeout, ref AnalogWaveform<float> phaseError)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Impl.ModAccFetchPhaseErrorTrace(resultSelectorString, timeout, ref phaseError);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Returns six PFER results in one call: mean and maximum RMS phase error, mean and maximum
        /// peak phase error, mean frequency error and the peak symbol as an int. The PFER maximum
        /// frequency error and 95th-percentile phase error are not among the outputs and need
        /// GetPferMaximumFrequencyError and GetPfer95thPercentilePhaseError.
        /// </summary>
        public int FetchPfer(string selectorString, double timeout, out double meanRmsPhaseError, out double maximumRmsPhaseError, out double meanPeakPhaseError, out double maximumPeakPhaseError, out double meanFrequencyError, out int peakSymbol)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                // meanFrequencyError here is a separate output from the one returned by FetchEvm,
                // matching the separate property ids for the PFER and EVM mean frequency error.
                return Session.Impl.ModAccFetchPfer(resultSelectorString, timeout, out meanRmsPhaseError, out maximumRmsPhaseError, out meanPeakPhaseError, out maximumPeakPhaseError, out meanFrequencyError, out peakSymbol);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// This is the first of the property getters. Unlike the Fetch methods, it has no timeout
        /// parameter, reads exactly one value by property id through Session.Properties, and
        /// returns that layer's status.
        /// </summary>
        public int GetEvmMeanAmplitudeDroop(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                // The property id sets which result is read, and the validated selector sets which
                // part of the session it is read from. A getter copied from this one must change
                // only the id.
                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsEvmMeanAmplitudeDroop, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the maximum amplitude droop, the second value returned by FetchEvmAmplitudeDroop.
        /// </summary>
        public int GetEvmMaximumAmplitudeDroop(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsEvmMaximumAmplitudeDroop, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the mean RMS EVM, which FetchEvm returns as meanRmsEvm.
        /// </summary>
        public int GetEvmMeanRmsEvm(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsEvmMeanRmsEvm, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the maximum RMS EVM on its own; FetchEvm returns it as maximumRmsEvm.
        /// </summary>
        public int GetEvmMaximumRmsEvm(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsEvmMaximumRmsEvm, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the mean peak EVM, which FetchEvm returns as meanPeakEvm.
        /// </summary>
        public int GetEvmMeanPeakEvm(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsEvmMeanPeakEvm, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the maximum peak EVM, which FetchEvm returns as maximumPeakEvm.
        /// </summary>
        public int GetEvmMaximumPeakEvm(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsEvmMaximumPeakEvm, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the 95th-percentile EVM, which FetchEvm returns as ninetyFifthPercentileEvm.
        /// </summary>
        public int GetEvm95thPercentileEvm(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsEvm95thPercentileEvm, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Uses GetInt rather than GetDouble because this result is an int, like the peakEvmSymbol
        /// output of FetchEvm. Using GetDouble with this id would change the out type the caller
        /// receives.
        /// </summary>
        public int GetEvmPeakEvmSymbol(string selectorString, out int value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                // The int read here is returned directly with no conversion, unlike
                // GetDetectedTsc, which casts its int to an enum.
                return Session.Properties.GetInt(RFmxGsmMXPropertyId.ModAccResultsEvmPeakEvmSymbol, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the EVM mean frequency error; it matches the meanFrequencyError output of
        /// FetchEvm, not the PFER mean frequency error.
        /// </summary>
        public int GetEvmMeanFrequencyError(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsEvmMeanFrequencyError, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the EVM maximum frequency error. FetchEvm returns only the mean frequency error,
        /// so this getter is the only way in this class to obtain the maximum.
        /// </summary>
        public int GetEvmMaximumFrequencyError(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsEvmMaximumFrequencyError, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the PFER mean frequency error by its own property id, separate from the EVM one
        /// read by GetEvmMeanFrequencyError.
        /// </summary>
        public int GetPferMeanFrequencyError(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsPferMeanFrequencyError, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the PFER maximum frequency error. FetchPfer has no matching output, so this getter
        /// is the only source for it here.
        /// </summary>
        public int GetPferMaximumFrequencyError(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsPferMaximumFrequencyError, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the mean IQ gain imbalance, one of the four values FetchIQImpairments returns
        /// together.
        /// </summary>
        public int GetMeanIQGainImbalance(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsMeanIQGainImbalance, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the maximum IQ gain imbalance, a second value from the FetchIQImpairments group.
        /// </summary>
        public int GetMaximumIQGainImbalance(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsMaximumIQGainImbalance, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the mean IQ origin offset, another value from the FetchIQImpairments group.
        /// </summary>
        public int GetMeanIQOriginOffset(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsMeanIQOriginOffset, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the maximum IQ origin offset, the last of the four values FetchIQImpairments
        /// returns.
        /// </summary>
        public int GetMaximumIQOriginOffset(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsMaximumIQOriginOffset, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the EVM mean magnitude error, the first output of FetchEvmMagnitudeError.
        /// </summary>
        public int GetEvmMeanMagnitudeError(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsEvmMeanMagnitudeError, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the EVM maximum magnitude error, the second output of FetchEvmMagnitudeError.
        /// </summary>
        public int GetEvmMaximumMagnitudeError(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsEvmMaximumMagnitudeError, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the EVM mean phase error, the first output of FetchEvmPhaseError.
        /// </summary>
        public int GetEvmMeanPhaseError(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsEvmMeanPhaseError, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the EVM maximum phase error, the second output of FetchEvmPhaseError.
        /// </summary>
        public int GetEvmMaximumPhaseError(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsEvmMaximumPhaseError, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the PFER mean RMS phase error, which FetchPfer returns as meanRmsPhaseError.
        /// </summary>
        public int GetPferMeanRmsPhaseError(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsPferMeanRmsPhaseError, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the PFER maximum RMS phase error, which FetchPfer returns as maximumRmsPhaseError.
        /// </summary>
        public int GetPferMaximumRmsPhaseError(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsPferMaximumRmsPhaseError, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the PFER mean peak phase error, which FetchPfer returns as meanPeakPhaseError.
        /// </summary>
        public int GetPferMeanPeakPhaseError(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsPferMeanPeakPhaseError, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the PFER maximum peak phase error, which FetchPfer returns as
        /// maximumPeakPhaseError.
        /// </summary>
        public int GetPferMaximumPeakPhaseError(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsPferMaximumPeakPhaseError, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads an int through GetInt, matching the int peakSymbol output of FetchPfer, in the
        /// same way as GetEvmPeakEvmSymbol for the EVM results.
        /// </summary>
        public int GetPferPeakPhaseErrorSymbol(string selectorString, out int value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetInt(RFmxGsmMXPropertyId.ModAccResultsPferPeakPhaseErrorSymbol, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the detected TSC as a property and converts it to the enum type. FetchDetectedTsc
        /// gives the same kind of value through Impl with a timeout.
        /// </summary>
        public int GetDetectedTsc(string selectorString, out RFmxGsmMXModAccDetectedTsc value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                // An int local is needed because GetInt's out parameter is int, and C# does not
                // allow passing an enum-typed out variable in its place.
                int valueRaw;
                int result = Session.Properties.GetInt(RFmxGsmMXPropertyId.ModAccResultsDetectedTsc, resultSelectorString, out valueRaw);
                // A C# enum cast does not check its range, so any integer converts. For example, a
                // raw value of 99 with no named member becomes (RFmxGsmMXModAccDetectedTsc)99
                // rather than raising an error. The cast runs whatever result says, so value is
                // set even when the status is nonzero.
                value = (RFmxGsmMXModAccDetectedTsc)valueRaw;
                // The status is returned only after value has been assigned, which C# requires for
                // an out parameter on a normal return.
                return result;
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Returns the constellation points as a ComplexSingle array passed by ref; there is no
        /// property-based counterpart. The caller should use the array it holds after the call,
        /// since the callee may assign a new one.
        /// </summary>
        public int FetchConstellationTrace(string selectorString, double timeout, ref ComplexSingle[] constellation)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Impl.ModAccFetchConstellationTrace(resultSelectorString, timeout, ref constellation);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the EVM mean peak magnitude error. FetchEvmMagnitudeError returns only the mean
        /// and maximum, so this value comes only from this getter.
        /// </summary>
        public int GetEvmMeanPeakMagnitudeError(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsEvmMeanPeakMagnitudeError, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the EVM maximum peak magnitude error, another magnitude figure that no Fetch
        /// method here returns.
        /// </summary>
        public int GetEvmMaximumPeakMagnitudeError(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsEvmMaximumPeakMagnitudeError, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the EVM 95th-percentile magnitude error, which is available only as a property in
        /// this class.
        /// </summary>
        public int GetEvm95thPercentileMagnitudeError(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsEvm95thPercentileMagnitudeError, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the EVM mean peak phase error. FetchEvmPhaseError does not include it, so this
        /// getter is its only source here.
        /// </summary>
        public int GetEvmMeanPeakPhaseError(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsEvmMeanPeakPhaseError, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the EVM maximum peak phase error, a property-only result like the mean peak phase
        /// error above.
        /// </summary>
        public int GetEvmMaximumPeakPhaseError(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsEvmMaximumPeakPhaseError, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the EVM 95th-percentile phase error, distinct from the PFER 95th-percentile phase
        /// error read by the next method.
        /// </summary>
        public int GetEvm95thPercentilePhaseError(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsEvm95thPercentilePhaseError, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Reads the PFER 95th-percentile phase error. FetchPfer has no percentile output, so this
        /// getter is the only way to obtain it in this class.
        /// </summary>
        public int GetPfer95thPercentilePhaseError(string selectorString, out double value)
        {
            try
            {
                Session.SessionFunctionLock.EnterReadLock();

                string resultSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

                return Session.Properties.GetDouble(RFmxGsmMXPropertyId.ModAccResultsPfer95thPercentilePhaseError, resultSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
        }
    }
}
