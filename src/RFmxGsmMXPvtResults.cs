using NationalInstruments.RFmx.GsmMX.Internal;

namespace NationalInstruments.RFmx.GsmMX
{
    /// <summary>
    /// Represents the RFmxGsmMX PVT measurement results.
    /// </summary>
    public sealed class RFmxGsmMXPvtResults : RFmxGsmMXSubObject
    {
        /// <summary>
        /// This class holds nothing but the session. Each fetch or getter reads from that session
        /// under its shared lock.
        /// </summary>
        internal RFmxGsmMXPvtResults(RFmxGsmMX session) : base(session)
        {
        }

        #region Public Methods

        /// <summary>
        /// Retrieves the average power, burst width, maximum power, minimum power, burst threshold, and slot
        /// measurement status for all the slots in the acquired record.
        /// </summary>
        /// <param name="selectorString">
        /// <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;/result::&lt;result name&gt;</para>
        /// <para>
        /// The selector string sets the subblock to which the setting applies. If you do not specify the signal name
        /// in SignalConfigurationName, you can use the default signal name for this parameter. You can use "subblock0" as
        /// the selector string to configure the default instance.
        /// </para>
        /// <para>
        /// Use "subblock&lt;n&gt;" as the selector string to configure per-subblock settings, where &lt;n&gt; is
        /// the subblock number. For example: "subblock0", "subblock1", and so on.
        /// </para>
        /// </param>
        /// <param name="timeout">
        /// Specifies the amount of time in seconds to wait for the measurement to complete. Set this value to -1
        /// to make the measurement wait indefinitely until the method completes. Set this value to 0 to disable wait.
        /// </param>
        /// <param name="slotAveragePower">
        /// Specifies the slot average power in dBm.
        /// </param>
        /// <param name="slotBurstWidth">
        /// Specifies the slot burst pulse width in seconds.
        /// </param>
        /// <param name="slotMeasurementStatus">
        /// Specifies the slot measurement status on the corresponding slot number.
        /// </param>
        /// <param name="slotMaximumPower">
        /// Specifies the slot maximum power in dBm.
        /// </param>
        /// <param name="slotMinimumPower">
        /// Specifies the slot minimum power in dBm.
        /// </param>
        /// <param name="slotBurstThreshold">
        /// Specifies the slot configured burst threshold in dB.
        /// </param>
        public int FetchSlotMeasurementArray(string selectorString, double timeout, ref double[] slotAveragePower, ref double[] slotBurstWidth, ref RFmxGsmMXPvtSlotMeasurementStatus[] slotMeasurementStatus, ref double[] slotMaximumPower, ref double[] slotMinimumPower, ref double[] slotBurstThreshold)
        {
            // Zero unless the Impl call reports a status. The code is returned rather than thrown.
            int error = 0;
            try
            {
                // Fetches take the shared side of the lock, so several result reads on one session
                // can overlap.
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The status array is already typed as the enum, so this method does no
                // per-element conversion. All six arrays are passed by ref and may be replaced by
                // the callee, so read them from the caller's variables after the call.
                error = Session.Impl.PVTFetchSlotMeasurementArray(selectorString, timeout, ref slotAveragePower, ref slotBurstWidth, ref slotMeasurementStatus, ref slotMaximumPower, ref slotMinimumPower, ref slotBurstThreshold);
            }
            finally
            {
                // This releases the lock even if validation or the fetch throws.
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        /// Returns the PVT measurement status indicating whether the measurement has failed or succeeded on the signal.
        /// </summary>
        /// <param name="selectorString">
        /// <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;/result::&lt;result name&gt;</para>
        /// <para>
        /// The selector string sets the subblock to which the setting applies. If you do not specify the signal name
        /// in SignalConfigurationName, you can use the default signal name for this parameter. You can use "subblock0" as
        /// the selector string to configure the default instance.
        /// </para>
        /// <para>
        /// Use "subblock&lt;n&gt;" as the selector string to configure per-subblock settings, where &lt;n&gt; is
        /// the subblock number. For example: "subblock0", "subblock1", and so on.
        /// </para>
        /// </param>
        /// <param name="timeout">
        /// Specifies the maximum time (in seconds) to wait for the measurement to complete. Pass -1 to wait
        /// indefinitely. Pass 0 to immediately check whether the acquisition is complete. Setting the timeout to
        /// zero will always return a timeout warning at the first call to the fetch method.
        /// </param>
        /// <param name="measurementStatus">
        /// Specifies the PVT measurement status.
        /// </param>
        public int FetchMeasurementStatus(string selectorString, double timeout, out RFmxGsmMXPvtMeasurementStatus measurementStatus)
        {
            int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                // The raw status is held as an int because the Impl reports it that way. It is
                // converted only after the call.
                int measurementStatusRawValue; 
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The timeout is passed through untouched. The docs give -1 as wait forever and 0
                // as an immediate check.
                error = Session.Impl.PVTFetchMeasurementStatus(selectorString, timeout, out measurementStatusRawValue);
                // This cast runs whenever the call returns, including with a nonzero error. An
                // undefined raw number comes back as a bare enum value, so check the returned code
                // first.
                measurementStatus = (RFmxGsmMXPvtMeasurementStatus)measurementStatusRawValue;
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        /// Retrieves the average power, burst width, maximum power, minimum power, burst threshold, and slot
        /// measurement status on the specified slot.
        /// </summary>
        /// <param name="selectorString">
        /// <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;/slot&lt;n&gt;/result::&lt;result name&gt;</para>
        /// <para>
        /// The selector string sets the subblock to which the setting applies. If you do not specify the signal name
        /// in SignalConfigurationName, you can use the default signal name for this parameter. You can use "subblock0" as
        /// the selector string to configure the default instance.
        /// </para>
        /// <para>
        /// Use "subblock&lt;n&gt;" as the selector string to configure per-subblock settings, where &lt;n&gt; is
        /// the subblock number. For example: "subblock0", "subblock1", and so on.
        /// </para>
        /// </param>
        /// <param name="timeout">
        /// Specifies the amount of time in seconds to wait for the measurement to complete. Set this value to -1
        /// to make the measurement wait indefinitely until the method completes. Set this value to 0 to disable wait.
        /// </param>
        /// <param name="slotAveragePower">
        /// Specifies the slot average power in dBm.
        /// </param>
        /// <param name="slotBurstWidth">
        /// Specifies the slot burst pulse width in seconds.
        /// </param>
        /// <param name="slotMeasurementStatus">
        /// Specifies the slot measurement status.
        /// </param>
        /// <param name="slotMaximumPower">
        /// Specifies the slot maximum power in dBm.
        /// </param>
        /// <param name="slotMinimumPower">
        /// Specifies the slot minimum power in dBm.
        /// </param>
        /// <param name="slotBurstThreshold">
        /// Specifies the slot configured burst threshold in dB.
        /// </param>
        public int FetchSlotMeasurement(string selectorString, double timeout, out double slotAveragePower, out double slotBurstWidth, out RFmxGsmMXPvtSlotMeasurementStatus slotMeasurementStatus, out double slotMaximumPower, out double slotMinimumPower, out double slotBurstThreshold)
        {
            int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                // Only the status needs a raw int holder. The five doubles go straight into the
                // caller's out parameters.
                int slotMeasurementStatusRawValue;
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The selector here names one slot, unlike FetchSlotMeasurementArray, which
                // returns every slot in the record.
                error = Session.Impl.PVTFetchSlotMeasurement(selectorString, timeout, out slotAveragePower, out slotBurstWidth, out slotMeasurementStatusRawValue, out slotMaximumPower, out slotMinimumPower, out slotBurstThreshold);

                // The cast does not validate, and it runs regardless of the error code.
                slotMeasurementStatus = (RFmxGsmMXPvtSlotMeasurementStatus)slotMeasurementStatusRawValue;
            }
            finally
            {
                // The lock is released on every exit, so a thrown fetch does not block later
                // exclusive users.
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        /// Fetches the PVT power trace for each active and inactive slot on the specified subblock.
        /// </summary>
        /// <param name="selectorString">
        /// <para>
        /// Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;/slot&lt;n&gt;/result::&lt;result name&gt;
        /// </para>
        /// <para>
        /// The selector string sets the subblock to which the setting applies. If you do not specify the signal name
        /// in SignalConfigurationName, you can use the default signal name for this parameter. You can use "subblock0" as
        /// the selector string to configure the default instance.
        /// </para>
        /// <para>
        /// Use "subblock&lt;n&gt;" as the selector string to configure per-subblock settings, where &lt;n&gt; is
        /// the subblock number. For example: "subblock0", "subblock1", and so on.
        /// </para>
        /// </param>
        /// <param name="timeout">
        /// Specifies the amount of time in seconds to wait for the measurement to complete. Set this value to -1
        /// to make the measurement wait indefinitely until the method completes. Set this value to 0 to disable wait.
        /// </param>
        /// <param name="upperMask">
        /// Specifies an array of contiguous waveforms containing the upper mask. The array is ordered as per the number
        /// of slots. The waveforms within the array are ordered as per the mask segments. The masks for the first slot
        /// start with the first waveform and continue in increasing order.
        /// </param>
        /// <param name="signalPower">
        ///  Specifies an array of contiguous waveforms containing the averaged powers. The array is ordered as per the number
        /// of slots. The waveforms within the array are ordered as per the mask segments. The averaged powers for the
        /// first slot start with the first waveform and continue in increasing order.
        /// </param>
        /// <param name="lowerMask">
        /// Specifies an array of contiguous waveforms containing the lower mask. The array is ordered as per the number
        /// of slots. The waveforms within the array are ordered as per the mask segments. The masks for the first slot
        /// start with the first waveform and continue in increasing order.
        /// </param>
        public int FetchPowerTrace(string selectorString, double timeout, ref AnalogWaveform<float> upperMask, ref AnalogWaveform<float> signalPower, ref AnalogWaveform<float> lowerMask)
        {
            int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The waveforms are passed by ref and may come back as different objects. Per the
                // docs, the first slot's mask segments and powers come first in each waveform
                // array.
                error = Session.Impl.PVTFetchPowerTrace(selectorString, timeout, ref upperMask, ref signalPower, ref lowerMask);
               
            }
            finally
            {
                // The finally block keeps the lock balanced even if PVTFetchPowerTrace throws.
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        /// Returns the PVT measurement status, which indicates if the measurement has failed or succeeded on the signal.
        /// </summary>
        /// <param name="selectorString">
        /// <para>Syntax: [signal::&lt;signalName&gt;/]result::&lt;result name &gt;</para>
        /// <para>
        /// The selector string selects the name of the result instance where results are stored or from where
        /// previously stored results are read. If you do not specify a result name, the default instance, r0, is
        /// used.
        /// </para>
        /// <para>Use "result::*" to read the measurement from all the result instances.</para>
        /// </param>
        public int GetMeasurementStatus (string selectorString, out RFmxGsmMXPvtMeasurementStatus value)
        {
             // This getter reads a stored result property. Unlike the Fetch methods it takes no
             // timeout, so it does not wait for a measurement.
             int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                int valueRawValue;
                // The status is stored as an int property and converted below.
                error = Session.Properties.GetInt(RFmxGsmMXPropertyId.PvtResultsMeasurementStatus, selectorString, out valueRawValue);
                // Same conversion rule as FetchMeasurementStatus: no check against named members,
                // and it applies even when GetInt fails.
                value = (RFmxGsmMXPvtMeasurementStatus)valueRawValue;
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        /// Returns the PVT slot average power, which is the average power of the RF signal over the duration of the
        /// active slot.
        /// </summary>
        /// <param name="selectorString">
        /// <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;/result::&lt;result name &gt;</para>
        /// <para>
        /// The selector string selects the name of the result instance where results are stored or from where
        /// previously stored results are read. If you do not specify a result name, the default instance, r0, is
        /// used.
        /// </para>
        /// <para>Use "result::*" to read the measurement from all the result instances.</para>
        /// </param>
        public int GetSlotAveragePower (string selectorString, out double value)
        {
             int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                // This is a double read straight into value. With "result::*", what a single
                // double holds is decided by the property store, not here.
                error = Session.Properties.GetDouble(RFmxGsmMXPropertyId.PvtResultsSlotAveragePower, selectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        /// Returns the PVT slot burst width, which is the On-power duration of the active slot.
        /// </summary>
        /// <param name="selectorString">
        /// <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;/result::&lt;result name &gt;</para>
        /// <para>
        /// The selector string selects the name of the result instance where results are stored or from where
        /// previously stored results are read. If you do not specify a result name, the default instance, r0, is
        /// used.
        /// </para>
        /// <para>Use "result::*" to read the measurement from all the result instances.</para>
        /// </param>
        public int GetSlotBurstWidth (string selectorString, out double value)
        {
             int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                // The burst width is returned as read, with no unit conversion. The fetch docs
                // give it in seconds.
                error = Session.Properties.GetDouble(RFmxGsmMXPropertyId.PvtResultsSlotBurstWidth, selectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        /// Returns the PVT slot maximum power, which is the maximum power observed for the active slot.
        /// </summary>
        /// <param name="selectorString">
        /// <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;/result::&lt;result name &gt;</para>
        /// <para>
        /// The selector string selects the name of the result instance where results are stored or from where
        /// previously stored results are read. If you do not specify a result name, the default instance, r0, is
        /// used.
        /// </para>
        /// <para>Use "result::*" to read the measurement from all the result instances.</para>
        /// </param>
        public int GetSlotMaximumPower (string selectorString, out double value)
        {
             int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                // Maximum and minimum power are separate properties. Nothing here checks that the
                // minimum is at most the maximum.
                error = Session.Properties.GetDouble(RFmxGsmMXPropertyId.PvtResultsSlotMaximumPower, selectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        /// Returns the PVT slot minimum power, which is the minimum power observed for the active slot.
        /// </summary>
        /// <param name="selectorString">
        /// <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;/result::&lt;result name &gt;</para>
        /// <para>
        /// The selector string selects the name of the result instance where results are stored or from where
        /// previously stored results are read. If you do not specify a result name, the default instance, r0, is
        /// used.
        /// </para>
        /// <para>Use "result::*" to read the measurement from all the result instances.</para>
        /// </param>
        public int GetSlotMinimumPower (string selectorString, out double value)
        {
             int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                // This reads the stored minimum, with no recomputation and no wait.
                error = Session.Properties.GetDouble(RFmxGsmMXPropertyId.PvtResultsSlotMinimumPower, selectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        /// Returns the PVT slot burst threshold, which is the burst threshold for the active slot.
        /// </summary>
        /// <param name="selectorString">
        /// <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;/result::&lt;result name &gt;</para>
        /// <para>
        /// The selector string selects the name of the result instance where results are stored or from where
        /// previously stored results are read. If you do not specify a result name, the default instance, r0, is
        /// used.
        /// </para>
        /// <para>Use "result::*" to read the measurement from all the result instances.</para>
        /// </param>
        public int GetSlotBurstThreshold (string selectorString, out double value)
        {
             int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                // The threshold is read as a double in dB, unchanged.
                error = Session.Properties.GetDouble(RFmxGsmMXPropertyId.PvtResultsSlotBurstThreshold, selectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        /// Returns the PVT slot measurement status, which indicates whether the measurement has passed or failed on the active slot.
        /// </summary>
        /// <param name="selectorString">
        /// <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;/result::&lt;result name &gt;</para>
        /// <para>
        /// The selector string selects the name of the result instance where results are stored or from where
        /// previously stored results are read. If you do not specify a result name, the default instance, r0, is
        /// used.
        /// </para>
        /// <para>Use "result::*" to read the measurement from all the result instances.</para>
        /// </param>
        public int GetSlotMeasurementStatus (string selectorString, out RFmxGsmMXPvtSlotMeasurementStatus value)
        {
             int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                int valueRawValue;
                // The raw int comes from the slot status property. It is a different id from
                // PvtResultsMeasurementStatus, so the two statuses are read independently.
                error = Session.Properties.GetInt(RFmxGsmMXPropertyId.PvtResultsSlotMeasurementStatus, selectorString, out valueRawValue);
                // An int-to-enum cast never throws. Unknown numbers pass through, and the cast
                // runs even on a nonzero error code.
                value = (RFmxGsmMXPvtSlotMeasurementStatus)valueRawValue;
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        #endregion
    }
}
