/*
 * Wraps a native GSM measurement library behind an object bound to one signal configuration on an
 * instrument session. The constructor makes sure the named signal exists, unless it is cloning.
 * Nearly every method passes the session handle and a selector string to one native function and
 * sends the returned status through TestForError. TestForError returns a non-negative status
 * unchanged and throws on a negative one, first dropping either the resource or this signal from
 * its map, depending on the error. Array and trace fetches call the native function twice: once
 * with an empty buffer to learn the size, then with caller buffers sized to match. Dispose removes
 * the signal from the session's map once.
 */
using NationalInstruments.Restricted;
using System;
using System.Security;
using NationalInstruments;
using NationalInstruments.RFmx.InstrMX;
using NationalInstruments.RFmx.InstrMX.Internal;

namespace NationalInstruments.RFmx.GsmMX.Internal
{
    /// <summary>
    /// Holds the session, handle access and error handling for one GSM signal configuration; the
    /// Session property comes from the base class and supplies the signal name used in existence
    /// checks and cleanup.
    /// </summary>
    internal sealed class RFmxGsmMXImpl : RFmxGsmMXSubObject, IDisposable
    {
        /// <summary>
        /// The instrument session whose handle every native call uses. Dispose sets it to null, so
        /// any later handle-based call fails with a NullReferenceException when InstrHandle
        /// dereferences it.
        /// </summary>
        private RFmxInstrMX _instrSession;
        /// <summary>
        /// Set once the Dispose body has run, so repeated Dispose calls do nothing.
        /// </summary>
        private bool _isDisposed = false;
        internal RFmxInstrMX InstrSession
        {
            get
            {
                return _instrSession;
            }
        }
        /// <summary>
        /// Reads the handle from the session on every access instead of caching it; all native
        /// calls in this class obtain their handle here.
        /// </summary>
        internal RFmxInstrMXHandle InstrHandle
        {
            get
            {
                return InstrSession.DangerousGetSafeHandle();
            }
        }
        /// <summary>
        /// When cloning is true, no existence check or creation happens, because
        /// CloneSignalConfiguration passes true only after the native clone has already made the
        /// signal. A null signalName throws a NullReferenceException at the Equals call.
        /// </summary>
        internal RFmxGsmMXImpl(RFmxGsmMX session, RFmxInstrMX instrSession, string signalName, bool cloning)
            : base(session)
        {
            _instrSession = instrSession;
            // A non-default name is checked under its own name. The signal is created only if it
            // is missing or reports a personality code other than 8.
            if (!cloning && !signalName.Equals(RFmxGsmMX.DefaultSignalName))
            {
                bool signalExists;
                int personality;
                // The check's status goes through TestForError, so a failed lookup throws before
                // any creation is attempted.
                TestForError(instrSession.Impl.CheckIfSignalExists(signalName, out signalExists, out personality));

                // A signal that exists under a different personality code is treated the same as a
                // missing one, and creation is requested for it.
                if (!(signalExists && personality == 8))
                {
                    TestForError(RFmxGsmMXNativeMethods.CreateSignalConfiguration(InstrHandle, signalName));
                }
            }
            else if (!cloning && signalName.Equals(RFmxGsmMX.DefaultSignalName))
            {
                // The default signal is looked up by its user-visible name, not by
                // DefaultSignalName. CheckIfCurrentSignalExists maps the name the same way.
                bool signalExists;
                int personality;
                TestForError(instrSession.Impl.CheckIfSignalExists(RFmxGsmMX.DefaultSignalNameUserVisible, out signalExists, out personality));
                if (!(signalExists && personality == 8))
                {
                    // The default signal is created through the instrument-level
                    // CreateDefaultSignalConfiguration, not the GSM native create. Its second
                    // argument is derived from the same code 8: the integer part of its base-2
                    // logarithm, plus one.
                    TestForError(instrSession.Impl.CreateDefaultSignalConfiguration(RFmxGsmMX.DefaultSignalNameUserVisible, (int)Math.Log(8, 2) + 1));
                }
            }
        }

        /// <summary>
        /// Clones the signal this object represents under newSignalName, then looks up a wrapper
        /// for the new name with cloning set to true, so the constructor does not try to create it
        /// again. If the native clone fails, TestForError throws and no lookup happens.
        /// </summary>
        internal int CloneSignalConfiguration(string newSignalName, out RFmxGsmMX signalConfiguration)
        {
            int retVal = CloneSignalConfiguration(Session.SignalConfigurationName, newSignalName);
            signalConfiguration = RFmxGsmMXSignalConfiguration.GetGsmSignalConfiguration(_instrSession, newSignalName, true);
            return retVal;
        }

        /// <summary>
        /// With ignoreDriverError true, this returns 0 whatever the native status is and skips
        /// TestForError completely, so nothing is thrown and no map cleanup runs. With false, a
        /// negative status throws as usual.
        /// </summary>
        internal int DeleteSignalConfiguration(bool ignoreDriverError)
        {
            int error = RFmxGsmMXNativeMethods.DeleteSignalConfiguration(InstrHandle, Session.SignalConfigurationName);
            return ignoreDriverError ? 0 : TestForError(error);
        }

        /// <summary>
        /// Like most methods below, a thin pass-through: the native status comes back unchanged
        /// when it is zero or positive, and becomes an exception when it is negative.
        /// </summary>
        internal int AbortMeasurements(string selectorString)
        {
            return TestForError(RFmxGsmMXNativeMethods.AbortMeasurements(InstrHandle, selectorString));
        }

        /// <summary>
        /// The native call writes referenceLevel directly. If the status is negative, TestForError
        /// throws and the caller never gets a value.
        /// </summary>
        internal int AutoLevel(string selectorString, double measurementInterval, out double referenceLevel)
        {
            return TestForError(RFmxGsmMXNativeMethods.AutoLevel(InstrHandle, selectorString, measurementInterval, out referenceLevel));
        }

        /// <summary>
        /// The enable flag is passed as an int rather than a bool, so the caller chooses the
        /// numeric value sent to the driver.
        /// </summary>
        internal int ConfigureAutoTscDetectionEnabled(string selectorString, int autoTscDetectionEnabled)
        {
            return TestForError(RFmxGsmMXNativeMethods.ConfigureAutoTSCDetectionEnabled(InstrHandle, selectorString, autoTscDetectionEnabled));
        }

        internal int ConfigureBand(string selectorString, int band)
        {
            return TestForError(RFmxGsmMXNativeMethods.ConfigureBand(InstrHandle, selectorString, band));
        }

        internal int ConfigureBurstSynchronizationType(string selectorString, int burstSyncType)
        {
            return TestForError(RFmxGsmMXNativeMethods.ConfigureBurstSynchronizationType(InstrHandle, selectorString, burstSyncType));
        }

        /// <summary>
        /// Configures the session from link direction, band and ARFCN. The static
        /// CalculateFrequencyFromArfcn below computes a frequency from the same three inputs
        /// without a session.
        /// </summary>
        internal int ConfigureFrequencyArfcn(string selectorString, int linkDirection, int band, int arfcn)
        {
            return TestForError(RFmxGsmMXNativeMethods.ConfigureFrequencyArfcn(InstrHandle, selectorString, linkDirection, band, arfcn));
        }

        /// <summary>
        /// The trigger source string, edge code, delay and enable flag are all forwarded unchanged.
        /// </summary>
        internal int ConfigureDigitalEdgeTrigger(string selectorString, string digitalEdgeTriggerSource, int digitalEdgeTriggerEdge, double triggerDelay, bool enableTrigger)
        {
            return TestForError(RFmxGsmMXNativeMethods.ConfigureDigitalEdgeTrigger(InstrHandle, selectorString, digitalEdgeTriggerSource, digitalEdgeTriggerEdge, triggerDelay, enableTrigger));
        }

        internal int ConfigureExternalAttenuation(string selectorString, double externalAttenuation)
        {
            return TestForError(RFmxGsmMXNativeMethods.ConfigureExternalAttenuation(InstrHandle, selectorString, externalAttenuation));
        }

        internal int ConfigureFrequency(string selectorString, double centerFrequency)
        {
            return TestForError(RFmxGsmMXNativeMethods.ConfigureFrequency(InstrHandle, selectorString, centerFrequency));
        }

        internal int ConfigureIQPowerEdgeTrigger(string selectorString, string iqPowerEdgeSource, int iqPowerEdgeSlope, double iqPowerEdgeLevel, double triggerDelay, int minimumQuietTimeMode, double minimumQuietTimeDuration, int iqPowerEdgeTriggerLevelType, bool enableTrigger)
        {
            // The native function takes the level before the slope, while this method takes the
            // slope first. Callers must follow this method's parameter order, and the swap here
            // must be kept.
            return TestForError(RFmxGsmMXNativeMethods.ConfigureIQPowerEdgeTrigger(InstrHandle, selectorString, iqPowerEdgeSource, iqPowerEdgeLevel, iqPowerEdgeSlope, triggerDelay, minimumQuietTimeMode, minimumQuietTimeDuration, iqPowerEdgeTriggerLevelType, enableTrigger));
        }

        internal int ConfigureLinkDirection(string selectorString, int linkDirection)
        {
            return TestForError(RFmxGsmMXNativeMethods.ConfigureLinkDirection(InstrHandle, selectorString, linkDirection));
        }

        internal int ConfigureNumberOfTimeslots(string selectorString, int numberOfTimeslots)
        {
            return TestForError(RFmxGsmMXNativeMethods.ConfigureNumberOfTimeslots(InstrHandle, selectorString, numberOfTimeslots));
        }

        internal int ConfigurePowerControlLevel(string selectorString, int powerControlLevel)
        {
            return TestForError(RFmxGsmMXNativeMethods.ConfigurePowerControlLevel(InstrHandle, selectorString, powerControlLevel));
        }

        internal int ConfigureReferenceLevel(string selectorString, double referenceLevel)
        {
            return TestForError(RFmxGsmMXNativeMethods.ConfigureReferenceLevel(InstrHandle, selectorString, referenceLevel));
        }

        
        /// <summary>
        /// Sets center frequency, reference level and external attenuation in a single native call,
        /// instead of using the three separate Configure methods above.
        /// </summary>
        internal int ConfigureRF(string selectorString, double centerFrequency, double referenceLevel, double externalAttenuation)
        {
            return TestForError(RFmxGsmMXNativeMethods.ConfigureRF(InstrHandle, selectorString, centerFrequency, referenceLevel, externalAttenuation));
        }


        /// <summary>
        /// Modulation type, burst type and filter width are forwarded as plain ints in that order.
        /// </summary>
        internal int ConfigureSignalType(string selectorString, int modulationType, int burstType, int hbFilterWidth)
        {
            return TestForError(RFmxGsmMXNativeMethods.ConfigureSignalType(InstrHandle, selectorString, modulationType, burstType, hbFilterWidth));
        }

        /// <summary>
        /// Only the delay and enable flag are configured here. The trigger itself is sent with
        /// SendSoftwareEdgeTrigger.
        /// </summary>
        internal int ConfigureSoftwareEdgeTrigger(string selectorString, double triggerDelay, bool enableTrigger)
        {
            return TestForError(RFmxGsmMXNativeMethods.ConfigureSoftwareEdgeTrigger(InstrHandle, selectorString, triggerDelay, enableTrigger));
        }

        internal int ConfigureTsc(string selectorString, int tsc)
        {
            return TestForError(RFmxGsmMXNativeMethods.ConfigureTSC(InstrHandle, selectorString, tsc));
        }

        /// <summary>
        /// The done flag is whatever the native call writes. It is meaningful only when the status
        /// is non-negative, because a negative status throws.
        /// </summary>
        internal int CheckMeasurementStatus(string selectorString, out bool done)
        {
            return TestForError(RFmxGsmMXNativeMethods.CheckMeasurementStatus(InstrHandle, selectorString, out done));
        }

        /// <summary>
        /// Clears every named result reachable through the selector. ClearNamedResult clears just
        /// the one the selector names.
        /// </summary>
        internal int ClearAllNamedResults(string selectorString)
        {
            return TestForError(RFmxGsmMXNativeMethods.ClearAllNamedResults(InstrHandle, selectorString));
        }

        internal int ClearNamedResult(string selectorString)
        {
            return TestForError(RFmxGsmMXNativeMethods.ClearNamedResult(InstrHandle, selectorString));
        }

        /// <summary>
        /// Used by the two-argument overload above with the current signal name as oldSignalName.
        /// This overload does no wrapper lookup.
        /// </summary>
        internal int CloneSignalConfiguration(string oldSignalName, string newSignalName)
        {
            return TestForError(RFmxGsmMXNativeMethods.CloneSignalConfiguration(InstrHandle, oldSignalName, newSignalName));
        }

        /// <summary>
        /// Commit applies the configuration for the selector. Like the other calls, it throws on a
        /// negative status.
        /// </summary>
        internal int Commit(string selectorString)
        {
            return TestForError(RFmxGsmMXNativeMethods.Commit(InstrHandle, selectorString));
        }

        /// <summary>
        /// Creates a signal by name. Unlike the constructor, it does not check first whether the
        /// signal exists.
        /// </summary>
        internal int CreateSignalConfiguration(string signalName)
        {
            return TestForError(RFmxGsmMXNativeMethods.CreateSignalConfiguration(InstrHandle,signalName));
        }

        internal int DisableTrigger(string selectorString)
        {
            return TestForError(RFmxGsmMXNativeMethods.DisableTrigger(InstrHandle, selectorString));
        }

        /// <summary>
        /// Each typed getter calls the native getter of the same type. The attribute identifier is
        /// a raw int, so the caller must pick the getter that matches the attribute's type.
        /// </summary>
        internal int GetAttributeF64(string selectorString, int attributeIdentifier, out double attrVal)
        {
            return TestForError(RFmxGsmMXNativeMethods.GetAttributeF64(InstrHandle, selectorString, attributeIdentifier, out attrVal));
        }

        internal int GetAttributeI32(string selectorString, int attributeIdentifier, out int attrVal)
        {
            return TestForError(RFmxGsmMXNativeMethods.GetAttributeI32(InstrHandle, selectorString, attributeIdentifier, out attrVal));
        }

        internal int GetAttributeString(string selectorString, int attributeIdentifier, out string attrVal)
        {
            return TestForError(RFmxGsmMXNativeMethods.GetAttributeString(InstrHandle, selectorString, attributeIdentifier, out attrVal));
        }

        /// <summary>
        /// Reads the attribute as a 32-bit int and converts it: Convert.ToBoolean gives false for 0
        /// and true for any other value, for example 1 or -1.
        /// </summary>
        internal int GetAttributeBool(string selectorString, int attributeIdentifier, out bool attrVal)
        {
            int nativeValue;
            int retVal = TestForError(RFmxGsmMXNativeMethods.GetAttributeI32(InstrHandle, selectorString, attributeIdentifier, out nativeValue));
            attrVal = Convert.ToBoolean(nativeValue);
            return retVal;
        }

        /// <summary>
        /// Because this goes through TestForError, a failure inside GetError itself throws.
        /// QueryError calls the native GetError directly, so building an error message never
        /// re-enters TestForError.
        /// </summary>
        internal int GetError(out int errorCode, out string errorDescription)
        {
            return TestForError(RFmxGsmMXNativeMethods.GetError(InstrHandle, out errorCode, out errorDescription));
        }

        /// <summary>
        /// Looks up the description for a given code using this session's handle.
        /// GetStaticErrorMessage does the same lookup with the null instrument handle.
        /// </summary>
        internal int GetErrorString(int errorCode, out string errorDescription)
        {
            return TestForError(RFmxGsmMXNativeMethods.GetErrorString(InstrHandle, errorCode, out errorDescription));
        }

        /// <summary>
        /// Starts the selected measurements. Results are stored under resultName, which the fetch
        /// selector strings can then refer to.
        /// </summary>
        internal int Initiate(string selectorString, string resultName)
        {
            return TestForError(RFmxGsmMXNativeMethods.Initiate(InstrHandle, selectorString, resultName));
        }

        /// <summary>
        /// Averaging is enabled by an int flag plus a count, both forwarded unchanged.
        /// </summary>
        internal int ModAccConfigureAveraging(string selectorString, int averagingEnabled, int averagingCount)
        {
            return TestForError(RFmxGsmMXNativeMethods.ModAccConfigureAveraging(InstrHandle, selectorString, averagingEnabled, averagingCount));
        }

        internal int ModAccConfigureDroopCompensationEnabled(string selectorString, int droopCompensationEnabled)
        {
            return TestForError(RFmxGsmMXNativeMethods.ModAccConfigureDroopCompensationEnabled(InstrHandle, selectorString, droopCompensationEnabled));
        }

        /// <summary>
        /// Two-call fetch. The first call passes a null array and size 0 so the driver reports the
        /// real length in actualArraySize, for example 148. The caller's array is kept if its
        /// length is already 148; otherwise a new sbyte[148] replaces it. The second call then
        /// fills it. TestForError returns only non-negative values, so the branch runs whenever the
        /// first call returns.
        /// </summary>
        internal int ModAccFetchDemodulatedBits(string selectorString, double timeout, ref sbyte[] bits)
        {
            Int32 arraySize = 0;
            Int32 actualArraySize = 0;
            sbyte[] dummyArray = null;
            int retVal = TestForError(RFmxGsmMXNativeMethods.ModAccFetchDemodulatedBits(InstrHandle, selectorString, timeout, ref dummyArray, arraySize, out actualArraySize));
            if (retVal >= 0)
            {
                if (bits == null || bits.Length != actualArraySize)
                {
                    bits = new sbyte[actualArraySize];
                }
                // The second call's count output overwrites arraySize, which is not read
                // afterwards. The status of this second call is what the method returns.
                retVal = TestForError(RFmxGsmMXNativeMethods.ModAccFetchDemodulatedBits(InstrHandle, selectorString, timeout, ref bits, actualArraySize, out arraySize));
            }
            return retVal;
        }

        /// <summary>
        /// The native int is cast straight to the enum. C# allows the cast even for values the enum
        /// does not name, so such values pass through unchanged.
        /// </summary>
        internal int ModAccFetchDetectedTsc(string selectorString, double timeout, out RFmxGsmMXModAccDetectedTsc detectedTsc)
        {
            Int32 detectedTscValue;
            int retVal = TestForError(RFmxGsmMXNativeMethods.ModAccFetchDetectedTsc(InstrHandle, selectorString, timeout, out detectedTscValue));
            detectedTsc = (RFmxGsmMXModAccDetectedTsc)detectedTscValue;
            return retVal;
        }

        /// <summary>
        /// Same two-call sizing as the bit fetch. The driver fills a plain int array, which is then
        /// converted to the enum type.
        /// </summary>
        internal int ModAccFetchDetectedTscArray(string selectorString, double timeout, ref RFmxGsmMXModAccDetectedTsc[] detectedTsc)
        {
            Int32 arraySize = 0;
            Int32 actualArraySize = 0;
            int[] dummyArray = null;
            int retVal = TestForError(RFmxGsmMXNativeMethods.ModAccFetchDetectedTSCArray(InstrHandle, selectorString, timeout, ref dummyArray, arraySize, out actualArraySize));
            if (retVal >= 0)
            {
                // The native function writes ints, so it is given this temporary int array of the
                // reported length rather than the enum array.
                int[] tempArray = new int[actualArraySize];
                if (detectedTsc == null || detectedTsc.Length != actualArraySize)
                {
                    detectedTsc = new RFmxGsmMXModAccDetectedTsc[actualArraySize];
                }
                retVal = TestForError(RFmxGsmMXNativeMethods.ModAccFetchDetectedTSCArray(InstrHandle, selectorString, timeout, ref tempArray, actualArraySize, out arraySize));
                // ConvertAll builds a new enum array from tempArray. On return, detectedTsc refers
                // to that new array, whose length equals the count from the first call.
                detectedTsc = Array.ConvertAll(tempArray, delegate(int value) { return (RFmxGsmMXModAccDetectedTsc)value; });
            }
            return retVal;
        }

        /// <summary>
        /// All seven scalar results come from one native call. They are valid only if it succeeds,
        /// because a negative status throws.
        /// </summary>
        internal int ModAccFetchEvm(string selectorString, double timeout, out double meanRmsEvm, out double maximumRmsEvm, out double meanPeakEvm, out double maximumPeakEvm, out double ninetyFifthPercentileEvm, out double meanFrequencyError, out Int32 peakEvmSymbol)
        {
            return TestForError(RFmxGsmMXNativeMethods.ModAccFetchEVM(InstrHandle, selectorString, timeout, out meanRmsEvm, out maximumRmsEvm, out meanPeakEvm, out maximumPeakEvm, out ninetyFifthPercentileEvm, out meanFrequencyError, out peakEvmSymbol));
        }


        internal int ModAccFetchEvmAmplitudeDroop(string selectorString, double timeout, out double meanAmplitudeDroop, out double maximumAmplitudeDroop)
        {
            return TestForError(RFmxGsmMXNativeMethods.ModAccFetchEVMAmplitudeDroop(InstrHandle, selectorString, timeout, out meanAmplitudeDroop, out maximumAmplitudeDroop));
        }

        internal int ModAccFetchEvmMagnitudeError(string selectorString, double timeout, out double meanMagnitudeError, out double maximumMagnitudeError)
        {
            return TestForError(RFmxGsmMXNativeMethods.ModAccFetchEVMMagnitudeError(InstrHandle, selectorString, timeout, out meanMagnitudeError, out maximumMagnitudeError));
        }

        internal int ModAccFetchEvmPhaseError(string selectorString, double timeout, out double meanPhaseError, out double maximumPhaseError)
        {
            return TestForError(RFmxGsmMXNativeMethods.ModAccFetchEVMPhaseError(InstrHandle, selectorString, timeout, out meanPhaseError, out maximumPhaseError));
        }

        /// <summary>
        /// Trace fetch. The first call with a null array and request 0 returns the sample count. A
        /// null waveform is created with that capacity. The waveform's service then invalidates its
        /// data and hands out a buffer of that size, which the driver fills directly in the second
        /// call. Timing is built from the dt and t0 written by the second call, for example dt 1e-6
        /// and t0 0 give samples every microsecond from time 0. A single OnChanged call then
        /// reports that the values and size changed across the whole waveform.
        /// </summary>
        internal int ModAccFetchEvmTrace(string selectorString, double timeout, ref AnalogWaveform<float> waveform)
        {
            int actualSamples = 0, request = 0;
            float[] waveformArray = null;
            double t0;
            double dt;
            int retVal = TestForError(RFmxGsmMXNativeMethods.ModAccFetchEVMTrace(InstrHandle, selectorString, timeout, out t0, out dt, ref waveformArray, request, out actualSamples));
            if (retVal >= 0)
            {
                waveform = waveform ?? new AnalogWaveform<float>(actualSamples);
                // The service interface is reached through IServiceProvider and an as-cast; the
                // calls below assume it is present.
                var service = ((IServiceProvider)waveform).GetService(typeof(IAnalogWaveformService2<float>)) as IAnalogWaveformService2<float>;
                service.InvalidateData();
                waveformArray = service.RequestBuffer(actualSamples).Array;
                retVal = TestForError(RFmxGsmMXNativeMethods.ModAccFetchEVMTrace(InstrHandle, selectorString, timeout, out t0, out dt, ref waveformArray, actualSamples, out request));
                // Timing is set with the NoChangedEvent variant, and the single OnChanged call on
                // the next line covers the update.
                service.SetTimingNoChangedEvent(PrecisionWaveformTiming.CreateWithRegularInterval(new PrecisionTimeSpan(dt), new PrecisionTimeSpan(t0)));
                service.OnChanged(0, waveform.SampleCount, WaveformChangeType.ValuesChanged | WaveformChangeType.SizeChanged);
            }
            return retVal;
        }

        internal int ModAccFetchIQImpairments(string selectorString, double timeout, out double meanIQGainImbalance, out double maximumIQGainImbalance, out double meanIQOriginOffset, out double maximumIQOriginOffset)
        {
            return TestForError(RFmxGsmMXNativeMethods.ModAccFetchIQImpairments(InstrHandle, selectorString, timeout, out meanIQGainImbalance, out maximumIQGainImbalance, out meanIQOriginOffset, out maximumIQOriginOffset));
        }

        /// <summary>
        /// Same two-call pattern as ModAccFetchEvmTrace, applied to the magnitude error trace.
        /// </summary>
        internal int ModAccFetchMagnitudeErrorTrace(string selectorString, double timeout, ref AnalogWaveform<float> waveform)
        {
            int actualSamples = 0, request = 0;
            float[] waveformArray = null;
            double t0;
            double dt;
            int retVal = TestForError(RFmxGsmMXNativeMethods.ModAccFetchMagnitudeErrorTrace(InstrHandle, selectorString, timeout, out t0, out dt, ref waveformArray, request, out actualSamples));
            if (retVal >= 0)
            {
                waveform = waveform ?? new AnalogWaveform<float>(actualSamples);
                var service = ((IServiceProvider)waveform).GetService(typeof(IAnalogWaveformService2<float>)) as IAnalogWaveformService2<float>;
                service.InvalidateData();
                waveformArray = service.RequestBuffer(actualSamples).Array;
                retVal = TestForError(RFmxGsmMXNativeMethods.ModAccFetchMagnitudeErrorTrace(InstrHandle, selectorString, timeout, out t0, out dt, ref waveformArray, actualSamples, out request));
                service.SetTimingNoChangedEvent(PrecisionWaveformTiming.CreateWithRegularInterval(new PrecisionTimeSpan(dt), new PrecisionTimeSpan(t0)));
                service.OnChanged(0, waveform.SampleCount, WaveformChangeType.ValuesChanged | WaveformChangeType.SizeChanged);
            }
            return retVal;
        }

        /// <summary>
        /// Same two-call pattern as ModAccFetchEvmTrace, writing into the phaseError waveform.
        /// </summary>
        internal int ModAccFetchPhaseErrorTrace(string selectorString, double timeout, ref AnalogWaveform<float> phaseError)
        {
            int actualSamples = 0, request = 0;
            float[] waveformArray = null;
            double t0;
            double dt;
            int retVal = TestForError(RFmxGsmMXNativeMethods.ModAccFetchPhaseErrorTrace(InstrHandle, selectorString, timeout, out t0, out dt, ref waveformArray, request, out actualSamples));
            if (retVal >= 0)
            {
                phaseError = phaseError ?? new AnalogWaveform<float>(actualSamples);
                var service = ((IServiceProvider)phaseError).GetService(typeof(IAnalogWaveformService2<float>)) as IAnalogWaveformService2<float>;
                service.InvalidateData();
                waveformArray = service.RequestBuffer(actualSamples).Array;
                retVal = TestForError(RFmxGsmMXNativeMethods.ModAccFetchPhaseErrorTrace(InstrHandle, selectorString, timeout, out t0, out dt, ref waveformArray, actualSamples, out request));
                service.SetTimingNoChangedEvent(PrecisionWaveformTiming.CreateWithRegularInterval(new PrecisionTimeSpan(dt), new PrecisionTimeSpan(t0)));
                service.OnChanged(0, phaseError.SampleCount, WaveformChangeType.ValuesChanged | WaveformChangeType.SizeChanged);
            }
            return retVal;
        }

        /// <summary>
        /// Phase and frequency error results come from one native call; peakSymbol is the index the
        /// driver reports.
        /// </summary>
        internal int ModAccFetchPfer(string selectorString, double timeout, out double meanRmsPhaseError, out double maximumRmsPhaseError, out double meanPeakPhaseError, out double maximumPeakPhaseError, out double meanFrequencyError, out Int32 peakSymbol)
        {
            return TestForError(RFmxGsmMXNativeMethods.ModAccFetchPfer(InstrHandle, selectorString, timeout, out meanRmsPhaseError, out maximumRmsPhaseError, out meanPeakPhaseError, out maximumPeakPhaseError, out meanFrequencyError, out peakSymbol));
        }

        /// <summary>
        /// Forwards averaging enable, count and type unchanged. The PVT averaging method has the
        /// same shape.
        /// </summary>
        internal int OrfsConfigureAveraging(string selectorString, int averagingEnabled, int averagingCount, int averagingType)
        {
            return TestForError(RFmxGsmMXNativeMethods.OrfsConfigureAveraging(InstrHandle, selectorString, averagingEnabled, averagingCount, averagingType));
        }

        /// <summary>
        /// Evaluation start and stop are doubles, and whether the TSC is included is passed as an
        /// int flag.
        /// </summary>
        internal int OrfsConfigureEvaluationSymbols(string selectorString, double evaluationSymbolsStart, int evaluationSymbolsIncludeTsc, double evaluationSymbolsStop)
        {
            return TestForError(RFmxGsmMXNativeMethods.OrfsConfigureEvaluationSymbols(InstrHandle, selectorString, evaluationSymbolsStart, evaluationSymbolsIncludeTsc, evaluationSymbolsStop));
        }


        internal int OrfsConfigureMeasurementType(string selectorString, int measurementType)
        {
            return TestForError(RFmxGsmMXNativeMethods.OrfsConfigureMeasurementType(InstrHandle, selectorString, measurementType));
        }

        internal int OrfsConfigureNoiseCompensationEnabled(string selectorString, int noiseCompensationEnabled)
        {
            return TestForError(RFmxGsmMXNativeMethods.OrfsConfigureNoiseCompensationEnabled(InstrHandle, selectorString, noiseCompensationEnabled));
        }

        internal int OrfsConfigureOffsetFrequencyMode(string selectorString, int offsetFrequencyMode)
        {
            return TestForError(RFmxGsmMXNativeMethods.OrfsConfigureOffsetFrequencyMode(InstrHandle, selectorString, offsetFrequencyMode));
        }

        /// <summary>
        /// The array and its length are passed separately. The driver is given arraySize as
        /// supplied, so the caller must keep it consistent with the array.
        /// </summary>
        internal int OrfsConfigureModulationCustomOffsetFrequencyArray(string selectorString, float[] modulationCustomOffsetFrequency, int arraySize)
        {
            return TestForError(RFmxGsmMXNativeMethods.OrfsConfigureModulationCustomOffsetFrequencyArray(InstrHandle, selectorString, modulationCustomOffsetFrequency, arraySize));
        }

        /// <summary>
        /// Same contract as the modulation variant: arraySize must match the array the caller
        /// passes.
        /// </summary>
        internal int OrfsConfigureSwitchingCustomOffsetFrequencyArray(string selectorString, float[] switchingCustomOffsetFrequency, int arraySize)
        {
            return TestForError(RFmxGsmMXNativeMethods.OrfsConfigureSwitchingCustomOffsetFrequencyArray(InstrHandle, selectorString, switchingCustomOffsetFrequency, arraySize));
        }
        /// <summary>
        /// The first call passes the same null dummy array for all three outputs with size 0, only
        /// to learn totalSize. Each caller array is kept if its length equals totalSize and
        /// replaced otherwise, so all three end up with the same length. The variable actualSamples
        /// holds the TestForError status, not a count; the count is totalSize.
        /// </summary>
        internal int OrfsFetchModulationPowerTrace(string selectorString, double timeout, ref float[] offsetFrequency, ref float[] absolutePower, ref float[] relativePower)
        {
            Int32 actualSamples;
            Int32 arraySize = 0;
            Int32 totalSize = 0;
            float[] dummyArray = null;
            actualSamples = TestForError(RFmxGsmMXNativeMethods.OrfsFetchModulationPowerTrace(InstrHandle, selectorString, timeout, ref dummyArray, ref dummyArray, ref dummyArray, arraySize, out totalSize));
            if (actualSamples >= 0)
            {
                if (offsetFrequency == null || offsetFrequency.Length != totalSize)
                {
                    offsetFrequency = new float[totalSize];
                }
                if (absolutePower == null || absolutePower.Length != totalSize)
                {
                    absolutePower = new float[totalSize];
                }
                if (relativePower == null || relativePower.Length != totalSize)
                {
                    relativePower = new float[totalSize];
                }
                // The second call fills all three arrays at once. Its count output goes into
                // arraySize, which is not read afterwards.
                actualSamples = TestForError(RFmxGsmMXNativeMethods.OrfsFetchModulationPowerTrace(InstrHandle, selectorString, timeout, ref offsetFrequency, ref absolutePower, ref relativePower, totalSize, out arraySize));
            }
            return actualSamples;
        }

        /// <summary>
        /// Same sizing pattern as the power trace. modulationCarrierPower is written by both calls,
        /// and the value from the second call is the one the caller sees.
        /// </summary>
        internal int OrfsFetchModulationResultsArray(string selectorString, double timeout, out double modulationCarrierPower, ref double[] lowerRelativePower, ref double[] upperRelativePower, ref double[] lowerAbsolutePower, ref double[] upperAbsolutePower)
        {
            Int32 actualSamples;
            Int32 arraySize = 0;
            Int32 totalSize = 0;
            double[] dummyArray = null;
            // Four outputs share the null dummy array here, because size 0 only asks for the
            // length.
            actualSamples = TestForError(RFmxGsmMXNativeMethods.OrfsFetchModulationResultsArray(InstrHandle, selectorString, timeout, out modulationCarrierPower, ref dummyArray, ref dummyArray, ref dummyArray, ref dummyArray, arraySize, out totalSize));
            if (actualSamples >= 0)
            {
                if (lowerRelativePower == null || lowerRelativePower.Length != totalSize)
                {
                    lowerRelativePower = new double[totalSize];
                }
                if (upperRelativePower == null || upperRelativePower.Length != totalSize)
                {
                    upperRelativePower = new double[totalSize];
                }
                if (lowerAbsolutePower == null || lowerAbsolutePower.Length != totalSize)
                {
                    lowerAbsolutePower = new double[totalSize];
                }
                if (upperAbsolutePower == null || upperAbsolutePower.Length != totalSize)
                {
                    upperAbsolutePower = new double[totalSize];
                }
                actualSamples = TestForError(RFmxGsmMXNativeMethods.OrfsFetchModulationResultsArray(InstrHandle, selectorString, timeout, out modulationCarrierPower, ref lowerRelativePower, ref upperRelativePower, ref lowerAbsolutePower, ref upperAbsolutePower, totalSize, out arraySize));
            }
            return actualSamples;
        }

        /// <summary>
        /// Mirrors OrfsFetchModulationPowerTrace for the switching trace: one sizing call, up to
        /// three reallocations to totalSize, then a filling call whose status is returned.
        /// </summary>
        internal int OrfsFetchSwitchingPowerTrace(string selectorString, double timeout, ref float[] offsetFrequency, ref float[] absolutePower, ref float[] relativePower) {
            Int32 actualSamples;
            Int32 arraySize = 0;
            Int32 totalSize = 0;
            float[] dummyArray = null;
            actualSamples = TestForError(RFmxGsmMXNativeMethods.OrfsFetchSwitchingPowerTrace(InstrHandle, selectorString, timeout, ref dummyArray, ref dummyArray, ref dummyArray, arraySize, out totalSize));
            if (actualSamples >= 0)
            {
                if (offsetFrequency == null || offsetFrequency.Length != totalSize)
                {
                    offsetFrequency = new float[totalSize];
                }
                if (absolutePower == null || absolutePower.Length != totalSize)
                {
                    absolutePower = new float[totalSize];
                }
                if (relativePower == null || relativePower.Length != totalSize)
                {
                    relativePower = new float[totalSize];
                }
                actualSamples = TestForError(RFmxGsmMXNativeMethods.OrfsFetchSwitchingPowerTrace(InstrHandle, selectorString, timeout, ref offsetFrequency, ref absolutePower, ref relativePower, totalSize, out arraySize));
            }
            return actualSamples;
        }

        /// <summary>
        /// Mirrors OrfsFetchModulationResultsArray for switching results. The carrier power from
        /// the second call overwrites the first.
        /// </summary>
        internal int OrfsFetchSwitchingResultsArray(string selectorString, double timeout, out double switchingCarrierPower, ref double[] lowerRelativePower, ref double[] upperRelativePower, ref double[] lowerAbsolutePower, ref double[] upperAbsolutePower) {
            Int32 actualSamples;
            Int32 arraySize = 0;
            Int32 totalSize = 0;
            double[] dummyArray = null;
            actualSamples = TestForError(RFmxGsmMXNativeMethods.OrfsFetchSwitchingResultsArray(InstrHandle, selectorString, timeout, out switchingCarrierPower, ref dummyArray, ref dummyArray, ref dummyArray, ref dummyArray, arraySize, out totalSize));
            if (actualSamples >= 0)
            {
                if (lowerRelativePower == null || lowerRelativePower.Length != totalSize)
                {
                    lowerRelativePower = new double[totalSize];
                }
                if (upperRelativePower == null || upperRelativePower.Length != totalSize)
                {
                    upperRelativePower = new double[totalSize];
                }
                if (lowerAbsolutePower == null || lowerAbsolutePower.Length != totalSize)
                {
                    lowerAbsolutePower = new double[totalSize];
                }
                if (upperAbsolutePower == null || upperAbsolutePower.Length != totalSize)
                {
                    upperAbsolutePower = new double[totalSize];
                }
                actualSamples = TestForError(RFmxGsmMXNativeMethods.OrfsFetchSwitchingResultsArray(InstrHandle, selectorString, timeout, out switchingCarrierPower, ref lowerRelativePower, ref upperRelativePower, ref lowerAbsolutePower, ref upperAbsolutePower, totalSize, out arraySize));
            }
            return actualSamples;
        }

        /// <summary>
        /// Averaging enable, count and type are forwarded unchanged, as for ORFS.
        /// </summary>
        internal int PVTConfigureAveraging(string selectorString, int averagingEnabled, int averagingCount, int averagingType)
        {
            return TestForError(RFmxGsmMXNativeMethods.PVTConfigureAveraging(InstrHandle, selectorString, averagingEnabled, averagingCount, averagingType));
        }

        /// <summary>
        /// slotMeasurementStatus is returned as a raw int here, while the array variant converts
        /// each status to its enum.
        /// </summary>
        internal int PVTFetchSlotMeasurement(string selectorString, double timeout, out double slotAveragePower, out double slotBurstWidth, out Int32 slotMeasurementStatus, out double slotMaximumPower, out double slotMinimumPower, out double slotBurstThreshold)
        {
            return TestForError(RFmxGsmMXNativeMethods.PVTFetchSlotMeasurement(InstrHandle, selectorString, timeout, out slotAveragePower, out slotBurstWidth, out slotMeasurementStatus, out slotMaximumPower, out slotMinimumPower, out slotBurstThreshold));
        }

        /// <summary>
        /// Two-call fetch over six parallel arrays. The five double arrays are reused when their
        /// length equals the reported count and reallocated otherwise. The status column is read
        /// into a temporary int array and then converted, so all six outputs share one length.
        /// </summary>
        internal int PVTFetchSlotMeasurementArray(string selectorString, double timeout, ref double[] slotAveragePower, ref double[] slotBurstWidth, ref RFmxGsmMXPvtSlotMeasurementStatus[] slotMeasurementStatus, ref double[] slotMaximumPower, ref double[] slotMinimumPower, ref double[] slotBurstThreshold)
        {
            Int32 arraySize = 0;
            Int32 actualArraySize = 0;
            double[] dummyDoubleArray = null;
            Int32[] dummyArray = null;
            // During sizing, the double outputs share one null dummy and the int output uses a
            // separate null dummy, because the element types differ.
            int retVal = TestForError(RFmxGsmMXNativeMethods.PVTFetchSlotMeasurementArray(InstrHandle, selectorString, timeout, ref dummyDoubleArray, ref dummyDoubleArray, ref dummyArray, ref dummyDoubleArray, ref dummyDoubleArray, ref dummyDoubleArray, arraySize, out actualArraySize));
            if (retVal >= 0)
            {
                int[] tempArray = new int[actualArraySize];
                if (slotAveragePower == null || slotAveragePower.Length != actualArraySize)
                {
                    slotAveragePower = new double[actualArraySize];
                }
                if (slotBurstWidth == null || slotBurstWidth.Length != actualArraySize)
                {
                    slotBurstWidth = new double[actualArraySize];
                }
                if (slotMaximumPower == null || slotMaximumPower.Length != actualArraySize)
                {
                    slotMaximumPower = new double[actualArraySize];
                }
                if (slotMinimumPower == null || slotMinimumPower.Length != actualArraySize)
                {
                    slotMinimumPower = new double[actualArraySize];
                }
                if (slotBurstThreshold == null || slotBurstThreshold.Length != actualArraySize)
                {
                    slotBurstThreshold = new double[actualArraySize];
                }
                retVal = TestForError(RFmxGsmMXNativeMethods.PVTFetchSlotMeasurementArray(InstrHandle, selectorString, timeout, ref slotAveragePower, ref slotBurstWidth, ref tempArray, ref slotMaximumPower, ref slotMinimumPower, ref slotBurstThreshold, actualArraySize, out arraySize));
                // ConvertAll returns a new status array, so slotMeasurementStatus always refers to
                // a freshly built array after a successful fetch.
                slotMeasurementStatus = Array.ConvertAll(tempArray, delegate(int value) { return (RFmxGsmMXPvtSlotMeasurementStatus)value; });
            }
            return retVal;
        }

        /// <summary>
        /// Overall PVT status as a raw int. The per-slot statuses come from the fetches above.
        /// </summary>
        internal int PVTFetchMeasurementStatus(string selectorString, double timeout, out Int32 measurementStatus)
        {
            return TestForError(RFmxGsmMXNativeMethods.PVTFetchMeasurementStatus(InstrHandle, selectorString, timeout, out measurementStatus));
        }

        /// <summary>
        /// The three waveforms follow the single-trace pattern, each with its own service and
        /// buffer, all sized to the one count from the first call. After the filling call, the same
        /// t0 and dt go to all three, so mask and signal traces share one time axis.
        /// </summary>
        internal int PVTFetchPowerTrace(string selectorString, double timeout, ref AnalogWaveform<float> upperMask, ref AnalogWaveform<float> signalPower, ref AnalogWaveform<float> lowerMask)
        {
            int actualSamples = 0, request = 0;
            float[] upperMaskArray = null, signalPowerArray = null, lowerMaskArray = null;
            double t0;
            double dt;
            int retVal = TestForError(RFmxGsmMXNativeMethods.PVTFetchPowerTrace(InstrHandle, selectorString, timeout, out t0, out dt, ref upperMaskArray, ref signalPowerArray, ref lowerMaskArray, request, out actualSamples));
            if (retVal >= 0)
            {
                upperMask = upperMask ?? new AnalogWaveform<float>(actualSamples);
                var service = ((IServiceProvider)upperMask).GetService(typeof(IAnalogWaveformService2<float>)) as IAnalogWaveformService2<float>;
                service.InvalidateData();
                upperMaskArray = service.RequestBuffer(actualSamples).Array;
                signalPower = signalPower ?? new AnalogWaveform<float>(actualSamples);
                var service2 = ((IServiceProvider)signalPower).GetService(typeof(IAnalogWaveformService2<float>)) as IAnalogWaveformService2<float>;
                service2.InvalidateData();
                signalPowerArray = service2.RequestBuffer(actualSamples).Array;
                lowerMask = lowerMask ?? new AnalogWaveform<float>(actualSamples);
                var service3 = ((IServiceProvider)lowerMask).GetService(typeof(IAnalogWaveformService2<float>)) as IAnalogWaveformService2<float>;
                service3.InvalidateData();
                lowerMaskArray = service3.RequestBuffer(actualSamples).Array;

                // All three buffers are filled in one native call, so each must already hold
                // actualSamples elements from RequestBuffer above.
                retVal = TestForError(RFmxGsmMXNativeMethods.PVTFetchPowerTrace(InstrHandle, selectorString, timeout, out t0, out dt, ref upperMaskArray, ref signalPowerArray, ref lowerMaskArray, actualSamples, out request));
                service.SetTimingNoChangedEvent(PrecisionWaveformTiming.CreateWithRegularInterval(new PrecisionTimeSpan(dt), new PrecisionTimeSpan(t0)));
                service.OnChanged(0, upperMask.SampleCount, WaveformChangeType.ValuesChanged | WaveformChangeType.SizeChanged);
                service2.SetTimingNoChangedEvent(PrecisionWaveformTiming.CreateWithRegularInterval(new PrecisionTimeSpan(dt), new PrecisionTimeSpan(t0)));
                service2.OnChanged(0, signalPower.SampleCount, WaveformChangeType.ValuesChanged | WaveformChangeType.SizeChanged);
                service3.SetTimingNoChangedEvent(PrecisionWaveformTiming.CreateWithRegularInterval(new PrecisionTimeSpan(dt), new PrecisionTimeSpan(t0)));
                service3.OnChanged(0, lowerMask.SampleCount, WaveformChangeType.ValuesChanged | WaveformChangeType.SizeChanged);
            }
            return retVal;
        }

        internal int ResetToDefault(string selectorString)
        {
            return TestForError(RFmxGsmMXNativeMethods.ResetToDefault(InstrHandle, selectorString));
        }

        /// <summary>
        /// The enum identifier is cast to int for the native call. The raw-int getters and setters
        /// take the int directly.
        /// </summary>
        internal int ResetAttribute(string selectorString, RFmxGsmMXPropertyId attributeIdentifier)
        {
            return TestForError(RFmxGsmMXNativeMethods.ResetAttribute(InstrHandle, selectorString, (int)attributeIdentifier));
        }

        /// <summary>
        /// The measurements value is forwarded as an int and enableTraces as a bool. Their meaning
        /// is set by the driver.
        /// </summary>
        internal int SelectMeasurements(string selectorString, int measurements, bool enableTraces)
        {
            return TestForError(RFmxGsmMXNativeMethods.SelectMeasurements(InstrHandle, selectorString, measurements, enableTraces));
        }

        /// <summary>
        /// Takes no selector string and acts only through the session handle.
        /// </summary>
        internal int SendSoftwareEdgeTrigger()
        {
            return TestForError(RFmxGsmMXNativeMethods.SendSoftwareEdgeTrigger(InstrHandle));
        }

        /// <summary>
        /// The typed setters mirror the getters: each calls the native setter of its own type with
        /// a raw attribute id.
        /// </summary>
        internal int SetAttributeF64(string selectorString, int attributeID, double attrVal)
        {
            return TestForError(RFmxGsmMXNativeMethods.SetAttributeF64(InstrHandle, selectorString, attributeID, attrVal));
        }

        internal int SetAttributeI32(string selectorString, int attributeID, int attrVal)
        {
            return TestForError(RFmxGsmMXNativeMethods.SetAttributeI32(InstrHandle, selectorString, attributeID, attrVal));
        }

        internal int SetAttributeString(string selectorString, int attributeID, string attrVal)
        {
            return TestForError(RFmxGsmMXNativeMethods.SetAttributeString(InstrHandle, selectorString, attributeID, attrVal));
        }

        internal int GetAttributeSingle(string selectorString, int attributeIdentifier, out float attrVal)
        {
            return TestForError(RFmxGsmMXNativeMethods.GetAttributeSingle(InstrHandle, selectorString, attributeIdentifier, out attrVal));
        }

        internal int SetAttributeSingle(string selectorString, int attributeID, float attrVal)
        {
            return TestForError(RFmxGsmMXNativeMethods.SetAttributeSingle(InstrHandle, selectorString, attributeID, attrVal));
        }

        /// <summary>
        /// The timeout is in seconds, as the parameter name says, and is forwarded unchanged.
        /// </summary>
        internal int WaitForMeasurementComplete(string selectorString, double timeoutS)
        {
            return TestForError(RFmxGsmMXNativeMethods.WaitForMeasurementComplete(InstrHandle, selectorString, timeoutS));
        }

        /// <summary>
        /// Bools are stored as 32-bit ints: Convert.ToInt32 gives 1 for true and 0 for false,
        /// matching the non-zero test in GetAttributeBool.
        /// </summary>
        internal int SetAttributeBool(string selectorString, int propertyId, bool value)
        {
            return TestForError(RFmxGsmMXNativeMethods.SetAttributeI32(InstrHandle, selectorString, propertyId, Convert.ToInt32(value)));
        }
        #region "Miscellaneous"

        /// <summary>
        /// A null iq sends a null array, size 0 and zero timing to the driver. Otherwise timing is
        /// taken in seconds from the waveform's precision timing: for example, offset 0 and
        /// interval 1 µs give dt0 0 and dx 1e-6. The raw sample array and SampleCount are passed
        /// with them. averagingDone is written by the driver.
        /// </summary>
        internal int AnalyzeIQ(string selectorString, string resultName, ComplexWaveform<ComplexSingle> iq, bool reset, out bool averagingDone)
        {
            double dt0 = 0.0;
            double dx = 0.0;
            ComplexSingle[] dataArray = null;
            int actualArraySize = 0;

            if (iq != null)
            {
                dt0 = iq.PrecisionTiming.TimeOffset.TotalSeconds;
                dx = iq.PrecisionTiming.SampleInterval.TotalSeconds;
                actualArraySize = iq.SampleCount;
                dataArray = iq.GetRawData();
            }

            return TestForError(RFmxGsmMXNativeMethods.AnalyzeIQ(InstrHandle, selectorString, resultName, dt0, dx, dataArray, actualArraySize, reset, out averagingDone));
        }


        /// <summary>
        /// This is the single point where a negative status becomes an exception. Zero and positive
        /// statuses return unchanged, which is why callers can test the result for &gt;= 0.
        /// </summary>
        internal int TestForError(Int32 status)
        {
            if (status < 0)
            {
                if (RFmxInstrMXImpl.IsErrorCodeForInvalidHandle(status))
                {
                    // The exception, which queries the error text through InstrHandle, is built
                    // before the resource is removed from the map.
                    var exception = GetException(status, false);
                    InstrSession.RemoveCurrentResourceFromMap();
                    throw exception;
                }
                else
                {
                    // For any other error, the signal is checked. If it no longer exists with
                    // personality code 8, its configuration is removed from the session's map
                    // before throwing.
                    if (!CheckIfCurrentSignalExists())
                    {
                        RFmxGsmMXSignalConfiguration.RemoveSignalConfiguration(InstrSession, Session);
                    }
                    throw GetException(status, false);
                }
            }
            else
            {
                return status;
            }
        }

        /// <summary>
        /// Case-insensitive comparison against DefaultSignalName picks the lookup name: the default
        /// maps to the user-visible name, and any other name is checked as it is. The status of
        /// CheckIfSignalExists is ignored, so the result rests only on the values it writes. The
        /// signal counts as present only with personality code 8.
        /// </summary>
        internal bool CheckIfCurrentSignalExists()
        {
            bool retVal = false;
            if (Session.SignalConfigurationName.Equals(RFmxGsmMX.DefaultSignalName, StringComparison.OrdinalIgnoreCase))
            {
                bool signalExists;
                int personality;

                InstrSession.Impl.CheckIfSignalExists(RFmxGsmMX.DefaultSignalNameUserVisible, out signalExists, out personality);
                retVal = signalExists && personality == 8;
            }
            else
            {
                bool signalExists;
                int personality;

                InstrSession.Impl.CheckIfSignalExists(Session.SignalConfigurationName, out signalExists, out personality);
                retVal = signalExists && personality == 8;
            }
            return retVal;
        }

        /// <summary>
        /// The message has the form: driver description, a newline, the resource string for key
        /// xErrorCode, ': ', then the status in decimal, for example -200000. Null is returned only
        /// when the caller asks for it and the description is empty or null.
        /// </summary>
        internal Exception GetException(Int32 status, bool returnNullIfDescriptionEmpty)
        {
            string driverMessage = QueryError(status);
            if (returnNullIfDescriptionEmpty && String.IsNullOrEmpty(driverMessage))
                return null;
            else
                return CreateException(driverMessage + Environment.NewLine + RFmxGsmMXExceptionBuilder.GetResourceString("xErrorCode") + ": " + status.ToString("D",System.Globalization.CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// First asks the session for its pending error. If that call fails, the static lookup for
        /// status is used. If it succeeds but reports a different code, the query is repeated with
        /// the null instrument handle, and the static lookup is used if that fails too or still
        /// does not match. For example, with status -5 and a session reporting -3, the null-handle
        /// query runs and its description is used only if it reports -5. The native GetError is
        /// called directly here so TestForError is never re-entered.
        /// </summary>
        internal string QueryError(int status)
        {
            string description;
            int completionCode = 0;
            if (RFmxGsmMXNativeMethods.GetError(InstrHandle, out completionCode, out description) < 0)
            {
                description = GetStaticErrorMessage(status);
            }
            else if (completionCode != status)
            {
                if (RFmxGsmMXNativeMethods.GetError(RFmxInstrMXNativeImpl.NullInstrumentHandle, out completionCode, out description) < 0 || completionCode != status)
                {
                    description = GetStaticErrorMessage(status);
                }
            }
            return description;
        }

        /// <summary>
        /// Static counterpart to TestForError for calls made without a session. A negative status
        /// throws, with no resource or signal map cleanup.
        /// </summary>
        internal static int StaticTestForError(Int32 status)
        {
            if (status < 0)
            {
                throw StaticGetException(status, false);
            }
            else
            {
                return status;
            }
        }

        /// <summary>
        /// Builds the same message format as GetException, but the description comes only from the
        /// static lookup.
        /// </summary>
        internal static Exception StaticGetException(Int32 status, bool returnNullIfDescriptionEmpty)
        {
            string driverMessage = GetStaticErrorMessage(status);

            if (returnNullIfDescriptionEmpty && String.IsNullOrEmpty(driverMessage))
                return null;
            else
                return CreateException(driverMessage + Environment.NewLine + RFmxGsmMXExceptionBuilder.GetResourceString("xErrorCode") + ": " + status.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
        }


        /// <summary>
        /// Uses the null instrument handle, so it needs no session. The native status is ignored,
        /// and the description is whatever the driver writes.
        /// </summary>
        internal static string GetStaticErrorMessage(int errorCode)
        {
            string description;
            RFmxGsmMXNativeMethods.GetErrorString(RFmxInstrMXNativeImpl.NullInstrumentHandle, errorCode, out description);
            return description;
        }



        /// <summary>
        /// Every exception thrown by this class is created through the exception builder.
        /// </summary>
        private static Exception CreateException(string description)
        {
            return RFmxGsmMXExceptionBuilder.RFmxException(description);
        }
        #endregion


        #region "IDisposable"
        /// <summary>
        /// Runs the managed cleanup path and then calls GC.SuppressFinalize on this object.
        /// </summary>
        [SecuritySafeCritical]
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing false, the object is only marked disposed. With true, the signal is also
        /// removed from the session's map and the session reference is dropped. The native delete
        /// is not called here; DeleteSignalConfiguration does that.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._isDisposed)
            {
                // If disposing equals true, dispose all managed and unmanaged resources.
                if (disposing)
                {
                    // Also guards against a session that is already null, so cleanup runs at most
                    // once even apart from the disposed flag.
                    if (_instrSession != null)
                    {
                        RFmxGsmMXSignalConfiguration.RemoveSignalConfiguration(_instrSession, Session);
                        _instrSession = null;
                    }
                }

                this._isDisposed = true;
            }
        }
        #endregion
        #region "Utility and Miscellaneous Methods"
        /// <summary>
        /// Static, with no handle: the frequency is computed from link direction, band and ARFCN,
        /// and errors go through StaticTestForError.
        /// </summary>
        internal static Int32 CalculateFrequencyFromArfcn(int linkDirection, int band, int arfcn, out double centerFrequency)
        {
            return StaticTestForError(RFmxGsmMXNativeMethods.CalculateFrequencyFromArfcn(linkDirection, band, arfcn, out centerFrequency));
        }

        #endregion
        /// <summary>
        /// Same two-call sizing as the other array fetches. The caller's constellation array is
        /// kept when its length equals totalSize. The returned value is the status, not the point
        /// count.
        /// </summary>
        internal int ModAccFetchConstellationTrace(string selectorString, double timeout, ref ComplexSingle[] constellation)
        {
            Int32 actualSamples;
            ComplexSingle[] dummyArray = null;
            Int32 arraySize = 0;
            Int32 totalSize = 0;
            actualSamples = TestForError(RFmxGsmMXNativeMethods.ModAccFetchConstellationTrace(InstrHandle, selectorString, timeout, ref dummyArray, arraySize, out totalSize));
            if (actualSamples >= 0)
            {
                if (constellation == null || constellation.Length != totalSize)
                {
                    constellation = new ComplexSingle[totalSize];
                }
                actualSamples = TestForError(RFmxGsmMXNativeMethods.ModAccFetchConstellationTrace(InstrHandle, selectorString, timeout, ref constellation, totalSize, out arraySize));
            }
            return actualSamples;
        }
        /// <summary>
        /// The raw status is checked by TestForError, which throws if it is negative, and is
        /// returned as is otherwise. The comma-separated names are split with empty entries
        /// dropped, so "r1,,r2" gives two names. The int flag becomes a bool, with any non-zero
        /// value meaning true.
        /// </summary>
        internal Int32 GetAllNamedResultNames(string selectorString, out string[] resultNames, out bool defaultResultExists)
        {
            Int32 retVal;
            string commaSeparatedResultNames;
            int defaultResultExistsValue;
            retVal = RFmxGsmMXNativeMethods.GetAllNamedResultNames(InstrHandle, selectorString, out commaSeparatedResultNames, out defaultResultExistsValue); TestForError(retVal);
            resultNames = SplitStringByComma(commaSeparatedResultNames);
            defaultResultExists = Convert.ToBoolean(defaultResultExistsValue);
            return retVal;
        }

        /// <summary>
        /// Splits on commas only and drops empty entries, without trimming: "a, b," gives "a" and "
        /// b", and an empty string gives an empty array.
        /// </summary>
        internal static string[] SplitStringByComma(string commaSeperatedString)
        {
            return commaSeperatedString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The units value is forwarded as an int.
        /// </summary>
        internal int ConfigureReferenceLevelUnits(string selectorString, int referenceLevelUnits)
        {
            return TestForError(RFmxGsmMXNativeMethods.ConfigureReferenceLevelUnits(InstrHandle, selectorString, referenceLevelUnits));
        }

        /// <summary>
        /// Prepares the waveform the same way as AnalyzeIQ, including the null case with zero
        /// timing and size. It returns no averaging flag and forwards reserved unchanged.
        /// </summary>
        internal int AnalyzeIQ1Waveform(string selectorString, string resultName, ComplexWaveform<ComplexSingle> iq, bool reset, long reserved)
        {
            double dt0 = 0.0;
            double dx = 0.0;
            int actualArraySize = 0;
            ComplexSingle[] dataArray = null;

            if (iq != null)
            {
                dt0 = iq.PrecisionTiming.TimeOffset.TotalSeconds;
                dx = iq.PrecisionTiming.SampleInterval.TotalSeconds;
                actualArraySize = iq.SampleCount;
                dataArray = iq.GetRawData();
            }

            return TestForError(RFmxGsmMXNativeMethods.AnalyzeIQ1Waveform(InstrHandle, selectorString, resultName, dt0, dx, dataArray, actualArraySize, reset, reserved));
        }
    }
}
