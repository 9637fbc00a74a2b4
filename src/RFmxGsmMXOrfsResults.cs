using System;
using NationalInstruments.RFmx.GsmMX.Internal;

namespace NationalInstruments.RFmx.GsmMX
{
    /// <summary>
    /// Represents the RFmxGsmMX ORFS measurement results.
    /// </summary>
    public sealed class RFmxGsmMXOrfsResults : RFmxGsmMXSubObject
    {
        /// <summary>
        /// Only code in this assembly can construct this. Every fetch below goes through the
        /// session given here, so results always come from that session's Impl.
        /// </summary>
        internal RFmxGsmMXOrfsResults(RFmxGsmMX session)
            : base(session)
        {
        }

        #region Public Methods

        /// <summary>
        /// Fetches the modulation traces and the bias on the trace data at the specified triggers.
        /// </summary>
        /// <param name="selectorString">
        /// <para>
        /// Syntax: [signal::&lt;signalName&gt;/]result::&lt;result name filter&gt;
        /// </para>
        ///
        /// <para>
        /// The selector string selects the traces array from which to read the ORFS modulation trace and bias
        /// results. If you do not specify a result name, the method returns the ORFS modulation traces and bias
        /// results of the default result instance, named "r0". You can use "result::*" to read results from all
        /// the result instances.
        /// </para>
        /// </param>
        /// <param name="timeout">
        /// Indicates the maximum time, in seconds, to wait for the acquisition to complete and return the fetched
        /// ORFS modulation trace and bias array. Pass -1 to wait indefinitely. Pass 0 to immediately check
        /// whether acquisition is complete. Setting the timeout to zero will always return a
        /// timeout warning at the first call to the fetch method.
        /// </param>
        /// <param name="offsetFrequency">
        /// A 2D array of size (traces array offsets) x (number of spans per offset) that contains the offset
        /// frequency, in Hertz (Hz), of the ORFS modulation trace.
        /// </param>
        /// <param name="absolutePower">
        /// A 2D array of size (traces array offsets) x (number of spans per offset) that contains the ORFS
        /// modulation trace absolute power, in dBm.
        /// </param>
        /// <param name="relativePower">
        /// A 2D array of size (traces array offsets) x (number of spans per offset) that contains the ORFS
        /// modulation trace relative power, in dBr.
        /// </param>
        public int FetchModulationPowerTrace(string selectorString, double timeout, ref float[] offsetFrequency, ref float[] absolutePower, ref float[] relativePower)
        {
            // This stays zero only if the Impl call returns zero. A nonzero status is handed back
            // as is; it is not turned into an exception here.
            int error = 0;
            try
            {
                // This takes the shared side of the session lock. Other fetches and property calls
                // on this session can run at the same time. Only a holder of the exclusive side is
                // kept out for the length of the call.
                Session.SessionFunctionLock.EnterReadLock();
                // The selector is rewritten against the session's SignalConfigurationName before
                // use, so the Impl call never sees the raw caller string. The caller's own string
                // is untouched because it was passed by value.
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The arrays are passed by ref, so the Impl call may hand back different array
                // objects than the ones supplied. Read the caller's variables after the call
                // instead of keeping references taken before it.
                error = Session.Impl.OrfsFetchModulationPowerTrace(selectorString, timeout, ref offsetFrequency, ref absolutePower, ref relativePower);
               
            }
            finally
            {
                // This runs on every exit path, including when validation or the Impl call throws,
                // so the read lock taken above is always released.
                Session.SessionFunctionLock.ExitReadLock();
            }
            // This is reached only when nothing threw. The caller must check the code itself,
            // because the fetched arrays are returned even when it is nonzero.
            return error;
        }

        /// <summary>
        /// Fetches the modulation result values for each offset and span derived from the modulation trace.
        /// </summary>
        /// <param name="selectorString">
        /// <para>
        /// Syntax: [signal::&lt;signalName&gt;/]result::&lt;result name filter&gt;
        /// </para>
        ///
        /// <para>
        /// The selector string selects the results array from which to read the ORFS modulation results. If you
        /// do not specify a result name, the method returns the ORFS modulation results of the default result
        /// instance, named "r0". You can use "result::*" to read results from all the result instances.
        /// </para>
        /// </param>
        /// <param name="timeout">
        /// Indicates the maximum time, in seconds, to wait for the acquisition to complete and return the
        /// ORFS modulation results. Pass -1 to wait indefinitely. Pass 0 to immediately check
        /// whether acquisition is complete. Setting the timeout to zero will always return a
        /// timeout warning at the first call to the fetch method.
        /// </param>
        /// <param name="modulationCarrierPower">
        /// Contains the ORFS modulation result in dBm. This represents the average power of the carrier.
        /// RFmxGsmMX uses this value to compute the switching power results.
        /// </param>
        /// <param name="lowerRelativePower">
        /// An array of size (traces array offsets) x (number of spans per offset) that contains the relative
        /// power of the lower span in dBr. RFmxGsmMX indexes the relative power array as {Off-1:Span-1,
        /// Off-1:Span-2, ..., Off-2:Span-1, Off-2:Span-2, ...}
        /// </param>
        /// <param name="upperRelativePower">
        /// An array of size (traces array offsets) x (number of spans per offset) that contains the relative
        /// power of the upper span in dBr. RFmxGsmMX indexes the relative power array as {Off-1:Span-1,
        /// Off-1:Span-2, ..., Off-2:Span-1, Off-2:Span-2, ...}
        /// </param>
        /// <param name="lowerAbsolutePower">
        /// An array of size (traces array offsets) x (number of spans per offset) that contains the absolute
        /// power of the lower span in dBm. RFmxGsmMX indexes the absolute power array as {Off-1:Span-1,
        /// Off-1:Span-2, ..., Off-2:Span-1, Off-2:Span-2, ...}
        /// </param>
        /// <param name="upperAbsolutePower">
        /// An array of size (traces array offsets) x (number of spans per offset) that contains the absolute
        /// power of the upper span in dBm. RFmxGsmMX indexes the absolute power array as {Off-1:Span-1,
        /// Off-1:Span-2, ..., Off-2:Span-1, Off-2:Span-2, ...}
        /// </param>
        public int FetchModulationResultsArray(string selectorString, double timeout, out double modulationCarrierPower, ref double[] lowerRelativePower, ref double[] upperRelativePower, ref double[] lowerAbsolutePower, ref double[] upperAbsolutePower)
        {
            int error = 0;
            try
            {
                // This uses the same shared lock as the trace fetch, so reading traces and reading
                // results on one session do not block each other.
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The result arrays are flat and offset-major, as the parameter docs show. With 2
                // offsets of 3 spans each, offset 2 span 1 sits at index 1*3+0 = 3.
                // modulationCarrierPower is an out argument, so it is assigned on every normal
                // return, whatever the error code.
                error = Session.Impl.OrfsFetchModulationResultsArray(selectorString, timeout, out modulationCarrierPower, ref lowerRelativePower, ref upperRelativePower, ref lowerAbsolutePower, ref upperAbsolutePower);
               
            }
            finally
            {
                // Released here even if the selector check throws, so a bad selector cannot leave
                // the lock held.
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        /// Fetches the switching traces at the specified triggers.
        /// </summary>
        /// <param name="selectorString">
        /// <para>
        /// Syntax: [signal::&lt;signalName&gt;/]result::&lt;result name filter&gt;
        /// </para>
        ///
        /// <para>
        /// The selector string selects the traces array from which to read the ORFS switching trace results. If
        /// you do not specify a result name, the method returns the ORFS switching traces results of the default
        /// result instance, named "r0". You can use "result::*" to read results from all the result instances.
        /// </para>
        /// </param>
        /// <param name="timeout">
        /// Indicates the maximum time, in seconds, to wait for the acquisition to complete and return the fetched
        /// ORFS switching trace array. Pass -1 to wait indefinitely. Pass 0 to immediately check
        /// whether acquisition is complete. Setting the timeout to zero will always return a
        /// timeout warning at the first call to the fetch method.
        /// </param>
        /// <param name="offsetFrequency">
        /// A 2D array of size (traces array offsets) x (number of spans per offset) that contains the offset
        /// frequency, in Hertz (Hz), of the ORFS switching trace.
        /// </param>
        /// <param name="absolutePower">
        /// A 2D array of size (traces array offsets) x (number of spans per offset) that contains the ORFS
        /// switching trace absolute power, in dBm.
        /// </param>
        /// <param name="relativePower">
        /// A 2D array of size (traces array offsets) x (number of spans per offset) that contains the ORFS
        /// switching trace relative power, in dBr.
        /// </param>
        public int FetchSwitchingPowerTrace(string selectorString, double timeout, ref float[] offsetFrequency, ref float[] absolutePower, ref float[] relativePower)
        {
            // Zero means the Impl call reported success. Any other status passes straight through
            // to the caller.
            int error = 0;
            try
            {
                // The shared lock is held across both the selector rewrite and the fetch, so
                // SignalConfigurationName is read under the same lock as the call that uses it.
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The three trace arrays share the offsets-by-spans shape. The callee may replace
                // them through ref, so refresh any cached references after the call.
                error = Session.Impl.OrfsFetchSwitchingPowerTrace(selectorString, timeout, ref offsetFrequency, ref absolutePower, ref relativePower);
               
            }
            finally
            {
                // The finally block pairs with the EnterReadLock above on both normal return and
                // exception.
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        /// Fetches the switching result values for each offset and span derived from the switching traces.
        /// </summary>
        /// <param name="selectorString">
        /// <para>
        /// Syntax: [signal::&lt;signalName&gt;/]result::&lt;result name filter&gt;
        /// </para>
        ///
        /// <para>
        /// The selector string selects the results array from which to read the ORFS switching results. If you do
        /// not specify a result name, the method returns the ORFS switching results of the default result
        /// instance, named "r0". You can use "result::*" to read results from all the result instances.
        /// </para>
        /// </param>
        /// <param name="timeout">
        /// Indicates the maximum time, in seconds, to wait for the acquisition to complete and return the
        /// ORFS switching results. Pass -1 to wait indefinitely. Pass 0 to immediately check
        /// whether acquisition is complete. Setting the timeout to zero will always return a
        /// timeout warning at the first call to the fetch method.
        /// </param>
        /// <param name="switchingCarrierPower">
        /// Contains the ORFS switching result in dBm. This represents the average power of the carrier. RFmxGsmMX
        /// uses this value to compute the switching power results.
        /// </param>
        /// <param name="lowerRelativePower">
        /// An array of size (traces array offsets) x (number of spans per offset) that contains the relative
        /// power of the lower span in dBr. RFmxGsmMX indexes the relative power array as {Off-1:Span-1,
        /// Off-1:Span-2, ..., Off-2:Span-1, Off-2:Span-2, ..}
        /// </param>
        /// <param name="upperRelativePower">
        /// An array of size (traces array offsets) x (number of spans per offset) that contains the relative
        /// power of the upper span in dBr. RFmxGsmMX indexes the relative power array as {Off-1:Span-1,
        /// Off-1:Span-2, ..., Off-2:Span-1, Off-2:Span-2, ..}
        /// </param>
        /// <param name="lowerAbsolutePower">
        /// An array of size (traces array offsets) x (number of spans per offset) that contains the absolute
        /// power of the lower span in dBm. RFmxGsmMX indexes the absolute power array as {Off-1:Span-1,
        /// Off-1:Span-2, ..., Off-2:Span-1, Off-2:Span-2, ..}
        /// </param>
        /// <param name="upperAbsolutePower">
        /// An array of size (traces array offsets) x (number of spans per offset) that contains the absolute
        /// power of the upper span in dBm. RFmxGsmMX indexes the absolute power array as {Off-1:Span-1,
        /// Off-1:Span-2, ..., Off-2:Span-1, Off-2:Span-2, ..}
        /// </param>
        public int FetchSwitchingResultsArray(string selectorString, double timeout, out double switchingCarrierPower, ref double[] lowerRelativePower, ref double[] upperRelativePower, ref double[] lowerAbsolutePower, ref double[] upperAbsolutePower)
        {
            int error = 0;
            try
            {
                // Shared lock again. Concurrent fetches from other threads on this session are not
                // serialized by this call.
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The switching arrays use the same offset-major layout as the modulation results.
                // With 3 offsets of 2 spans, offset 3 span 2 is at index 2*2+1 = 5.
                // switchingCarrierPower is assigned by the out argument on any normal return.
                error = Session.Impl.OrfsFetchSwitchingResultsArray(selectorString, timeout, out switchingCarrierPower, ref lowerRelativePower, ref upperRelativePower, ref lowerAbsolutePower, ref upperAbsolutePower);
               
            }
            finally
            {
                // This releases the lock whether the fetch succeeded, returned an error code or
                // threw.
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        #endregion
    }
}
