using NationalInstruments.RFmx.GsmMX.Internal;

namespace NationalInstruments.RFmx.GsmMX
{
    /// <summary>
    /// Represents the configuration methods of the RFmxGsmMX PVT measurement.
    /// </summary>
    public sealed class RFmxGsmMXPvtConfiguration : RFmxGsmMXSubObject
    {
        /// <summary>
        /// This class holds no state beyond the session. Every getter and setter reads or writes a
        /// session property keyed by the selector, so two instances over one session see the same
        /// values.
        /// </summary>
        internal RFmxGsmMXPvtConfiguration(RFmxGsmMX session) : base(session)
        {
        }


        #region Public Methods

        /// <summary>
        /// Configures the averaging parameters used for the PVT measurement.
        /// </summary>
        /// <param name="selectorString">
        ///  <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;</para>
        ///  <para>
        /// The selector string sets the subblock to which the setting applies. If you do not specify the signal
        /// name in SignalConfigurationName, you can use the default signal name for this parameter. You can use
        /// "subblock0" as the selector string to configure the default instance.
        /// </para>
        ///  <para>
        /// Use "subblock&lt;n&gt;" as the selector string to configure per-subblock settings, where &lt;n&gt; is
        /// the subblock number. For example: "subblock0", "subblock1", and so on.
        /// </para>
        /// </param>
        /// <param name="averagingEnabled">
        /// Specifies whether averaging is enabled for the PVT measurement.
        /// </param>
        /// <param name="averagingCount">
        /// Specifies the number of acquisitions over which to average the PVT measurement, if averaging is
        ///  enabled. This parameter is used when RFmxGsmMXPvtAveragingEnabled is set to RFmxGsmMXPvtAveragingEnabled.Enabled.
        /// </param>
        /// <param name="averagingType">
        /// Specifies the averaging type for the PVT measurement, if averaging is enabled. This parameter is used
        /// when RFmxGsmMXPvtAveragingEnabled is set to RFmxGsmMXPvtAveragingEnabled.Enabled.
        /// </param>
        public int ConfigureAveraging(string selectorString, RFmxGsmMXPvtAveragingEnabled averagingEnabled, int averagingCount, RFmxGsmMXPvtAveragingType averagingType)
        {
            // This stays zero unless the Impl call reports a status. Nonzero codes are returned,
            // not thrown.
            int error = 0;
            try
            {
                // Even though this call changes configuration, it takes only the shared side of
                // the session lock. Two configuration calls on this session are therefore not
                // serialized against each other by this lock.
                Session.SessionFunctionLock.EnterReadLock();
                // The selector is combined with SignalConfigurationName before the call. Only the
                // local copy of selectorString is replaced.
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The enums go across as their underlying int values. An enum-to-int cast never
                // fails, so a value with no named member also reaches the Impl unchanged.
                // averagingCount is forwarded even when averaging is disabled; the docs say it is
                // unused in that case.
                error = Session.Impl.PVTConfigureAveraging(selectorString, (int)averagingEnabled, averagingCount, (int)averagingType);
                
            }
            finally
            {
                // This releases the lock on every path, including when the selector check throws.
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        /// Configures the averaging parameters used for the PVT measurement.
        /// </summary>
        /// <param name="selectorString">
        ///  <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;</para>
        ///  <para>
        /// The selector string sets the subblock to which the setting applies. If you do not specify the signal
        /// name in SignalConfigurationName, you can use the default signal name for this parameter. You can use
        /// "subblock0" as the selector string to configure the default instance.
        /// </para>
        ///  <para>
        /// Use "subblock&lt;n&gt;" as the selector string to configure per-subblock settings, where &lt;n&gt; is
        /// the subblock number. For example: "subblock0", "subblock1", and so on.
        /// </para>
        /// </param>
        /// <param name="value">
        /// Specifies whether averaging is enabled for the PVT measurement.
        /// </param>
        public int GetAveragingEnabled (string selectorString, out RFmxGsmMXPvtAveragingEnabled value)
        {
             int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                // The selector must be rewritten before the property call, because the property
                // store is keyed by the full selector.
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                int valueRawValue;
                // The enum is stored as a plain int property, so it is read through GetInt and
                // converted afterwards.
                error = Session.Properties.GetInt(RFmxGsmMXPropertyId.PvtAveragingEnabled, selectorString, out valueRawValue);
                // An int-to-enum cast never throws. A raw value with no named member comes back as
                // that bare number. The cast also runs when GetInt reports an error, so check the
                // returned code before relying on value.
                value = (RFmxGsmMXPvtAveragingEnabled)valueRawValue;
            }
            finally
            {
                // The lock is released here even if the cast or the property read throws.
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        ///  Configures the averaging parameters used for the PVT measurement.
        /// </summary>
        /// <param name="selectorString">
        ///  <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;</para>
        ///  <para>
        /// The selector string sets the subblock to which the setting applies. If you do not specify the signal
        /// name in SignalConfigurationName, you can use the default signal name for this parameter. You can use
        /// "subblock0" as the selector string to configure the default instance.
        /// </para>
        ///  <para>
        /// Use "subblock&lt;n&gt;" as the selector string to configure per-subblock settings, where &lt;n&gt; is
        /// the subblock number. For example: "subblock0", "subblock1", and so on.
        /// </para>
        /// </param>
        /// <param name="value">
        /// Specifies whether averaging is enabled for the PVT measurement.
        /// </param>
        public int SetAveragingEnabled(string selectorString, RFmxGsmMXPvtAveragingEnabled value)
        {
             int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                // The enum is written as its underlying int. No range or membership check happens
                // in this method.
                error = Session.Properties.SetInt(RFmxGsmMXPropertyId.PvtAveragingEnabled, selectorString, (int)value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        ///  Configures the averaging parameters used for the PVT measurement.
        /// </summary>
        /// <param name="selectorString">
        ///  <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;</para>
        ///  <para>
        /// The selector string sets the subblock to which the setting applies. If you do not specify the signal
        /// name in SignalConfigurationName, you can use the default signal name for this parameter. You can use
        /// "subblock0" as the selector string to configure the default instance.
        /// </para>
        ///  <para>
        /// Use "subblock&lt;n&gt;" as the selector string to configure per-subblock settings, where &lt;n&gt; is
        /// the subblock number. For example: "subblock0", "subblock1", and so on.
        /// </para>
        /// </param>
        /// <param name="value">
        /// Specifies the averaging type for the PVT measurement, if averaging is enabled. This parameter is used
        /// when RFmxGsmMXPvtAveragingEnabled is set to RFmxGsmMXPvtAveragingEnabled.Enabled.
        /// </param>
        public int GetAveragingType (string selectorString, out RFmxGsmMXPvtAveragingType value)
        {
             int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                int valueRawValue;
                // This reads the same property that SetAveragingType writes. The getter and setter
                // must keep using the same property id or they drift apart.
                error = Session.Properties.GetInt(RFmxGsmMXPropertyId.PvtAveragingType, selectorString, out valueRawValue);
                // The cast passes through undefined numbers unchanged and runs regardless of the
                // error code.
                value = (RFmxGsmMXPvtAveragingType)valueRawValue;
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        ///  Configures the averaging parameters used for the PVT measurement.
        /// </summary>
        /// <param name="selectorString">
        ///  <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;</para>
        ///  <para>
        /// The selector string sets the subblock to which the setting applies. If you do not specify the signal
        /// name in SignalConfigurationName, you can use the default signal name for this parameter. You can use
        /// "subblock0" as the selector string to configure the default instance.
        /// </para>
        ///  <para>
        /// Use "subblock&lt;n&gt;" as the selector string to configure per-subblock settings, where &lt;n&gt; is
        /// the subblock number. For example: "subblock0", "subblock1", and so on.
        /// </para>
        /// </param>
        /// <param name="value">
        /// Specifies the averaging type for the PVT measurement, if averaging is enabled. This parameter is used
        /// when RFmxGsmMXPvtAveragingEnabled is set to RFmxGsmMXPvtAveragingEnabled.Enabled.
        /// </param>
        public int SetAveragingType(string selectorString, RFmxGsmMXPvtAveragingType value)
        {
             int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                // The value is written even while averaging is disabled. Per the docs it only
                // takes effect once averaging is enabled.
                error = Session.Properties.SetInt(RFmxGsmMXPropertyId.PvtAveragingType, selectorString, (int)value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        ///  Configures the averaging parameters used for the PVT measurement.
        /// </summary>
        /// <param name="selectorString">
        ///  <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;</para>
        ///  <para>
        /// The selector string sets the subblock to which the setting applies. If you do not specify the signal
        /// name in SignalConfigurationName, you can use the default signal name for this parameter. You can use
        /// "subblock0" as the selector string to configure the default instance.
        /// </para>
        ///  <para>
        /// Use "subblock&lt;n&gt;" as the selector string to configure per-subblock settings, where &lt;n&gt; is
        /// the subblock number. For example: "subblock0", "subblock1", and so on.
        /// </para>
        /// </param>
        /// <param name="value">
        /// Specifies the number of acquisitions over which to average the PVT measurement, if averaging is enabled.
        /// This parameter is used when RFmxGsmMXPvtAveragingEnabled is set to RFmxGsmMXPvtAveragingEnabled.Enabled.
        /// </param>
        public int GetAveragingCount(string selectorString, out int value)
        {
             int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                // The out argument passes straight through, so value holds exactly what GetInt
                // assigned, with no conversion.
                error = Session.Properties.GetInt(RFmxGsmMXPropertyId.PvtAveragingCount, selectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        ///  Configures the averaging parameters used for the PVT measurement.
        /// </summary>
        /// <param name="selectorString">
        ///  <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;</para>
        ///  <para>
        /// The selector string sets the subblock to which the setting applies. If you do not specify the signal
        /// name in SignalConfigurationName, you can use the default signal name for this parameter. You can use
        /// "subblock0" as the selector string to configure the default instance.
        /// </para>
        ///  <para>
        /// Use "subblock&lt;n&gt;" as the selector string to configure per-subblock settings, where &lt;n&gt; is
        /// the subblock number. For example: "subblock0", "subblock1", and so on.
        /// </para>
        /// </param>
        /// <param name="value">
        /// Specifies the number of acquisitions over which to average the PVT measurement, if averaging is enabled.
        /// This parameter is used when RFmxGsmMXPvtAveragingEnabled is set to RFmxGsmMXPvtAveragingEnabled.Enabled.
        /// </param>
        public int SetAveragingCount(string selectorString, int value)
        {
             int error = 0;
            try
            {
                // Shared lock only. A concurrent ConfigureAveraging on the same session is not
                // excluded by this lock.
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                // No bound is enforced here. Zero or negative counts reach the property store as
                // given, and any rejection comes back as the returned code.
                error = Session.Properties.SetInt(RFmxGsmMXPropertyId.PvtAveragingCount, selectorString, value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        ///  Configures the PVT measurement.
        /// </summary>
        /// <param name="selectorString">
        /// <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;</para>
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
        /// <param name="value">
        /// <para>
        /// Specifies the filter bandwidth of the resolution bandwidth filter used in the measurement.
        /// </para>
        /// <para>Units: Hz</para>
        /// </param>
        public int GetRbwFilterBandwidth (string selectorString, out double value)
        {
             int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                // The bandwidth is a double in Hz, read with no unit conversion.
                error = Session.Properties.GetDouble(RFmxGsmMXPropertyId.PvtRbwFilterBandwidth, selectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        ///  Configures the PVT measurement.
        /// </summary>
        /// <param name="selectorString">
        /// <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;</para>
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
        /// <param name="value">
        /// <para>
        /// Specifies the filter bandwidth of the resolution bandwidth filter used in the measurement.
        /// </para>
        /// <para>Units: Hz</para>
        /// </param>
        public int SetRbwFilterBandwidth(string selectorString, double value)
        {
             int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                // The value is stored as given, in Hz. Zero, negative or non-finite doubles are
                // not filtered in this method.
                error = Session.Properties.SetDouble(RFmxGsmMXPropertyId.PvtRbwFilterBandwidth, selectorString, value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        ///  Configures the PVT measurement.
        /// </summary>
        /// <param name="selectorString">
        /// <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;</para>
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
        /// <param name="value">
        /// Specifies whether to enable the PVT measurement.
        /// </param>
        public int GetMeasurementEnabled (string selectorString, out bool value)
        {
             int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                // This is a bool property, so no enum cast is involved. value is whatever GetBool
                // assigned.
                error = Session.Properties.GetBool(RFmxGsmMXPropertyId.PvtMeasurementEnabled, selectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        ///  Configures the PVT measurement.
        /// </summary>
        /// <param name="selectorString">
        /// <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;</para>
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
        /// <param name="value">
        /// Specifies whether to enable the PVT measurement.
        /// </param>
        public int SetMeasurementEnabled(string selectorString, bool value)
        {
             int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                // This only writes the flag. It does not start or stop anything itself.
                error = Session.Properties.SetBool(RFmxGsmMXPropertyId.PvtMeasurementEnabled, selectorString, value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        ///  Configures the PVT measurement.
        /// </summary>
        /// <param name="selectorString">
        /// <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;</para>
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
        /// <param name="value">
        /// Specifies whether all traces are enabled for the PVT measurement.
        /// </param>
        public int GetAllTracesEnabled (string selectorString, out bool value)
        {
             int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                // This reads the all-traces flag for the rewritten selector. Different subblock
                // selectors address separate settings.
                error = Session.Properties.GetBool(RFmxGsmMXPropertyId.PvtAllTracesEnabled, selectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        /// Configures the PVT measurement.
        /// </summary>
        /// <param name="selectorString">
        /// <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;</para>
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
        /// <param name="value">
        /// Specifies whether all traces are enabled for the PVT measurement.
        /// </param>
        public int SetAllTracesEnabled(string selectorString, bool value)
        {
             int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                // The flag is written per selector. Setting it on "subblock1" leaves "subblock0"
                // unchanged.
                error = Session.Properties.SetBool(RFmxGsmMXPropertyId.PvtAllTracesEnabled, selectorString, value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        ///  Configures the PVT measurement.
        /// </summary>
        /// <param name="selectorString">
        /// <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;</para>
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
        /// <param name="value">
        /// Specifies the maximum number of threads used for parallel processing for the PVT measurement.
        /// </param>
        public int GetNumberOfAnalysisThreads (string selectorString, out int value)
        {
             int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                // The thread count comes back as a raw int, with no clamping applied here.
                error = Session.Properties.GetInt(RFmxGsmMXPropertyId.PvtNumberOfAnalysisThreads, selectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        /// <summary>
        /// Configures the PVT measurement.
        /// </summary>
        /// <param name="selectorString">
        /// <para>Syntax: [signal::&lt;signalName&gt;/]subblock&lt;n&gt;</para>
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
        /// <param name="value">
        /// Specifies the maximum number of threads used for parallel processing for the PVT measurement.
        /// </param>
        public int SetNumberOfAnalysisThreads(string selectorString, int value)
        {
             int error = 0;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                selectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString,Session.SignalConfigurationName); 
                // This is an upper limit on analysis threads. Zero or negative values are not
                // rejected here and are left to the property store.
                error = Session.Properties.SetInt(RFmxGsmMXPropertyId.PvtNumberOfAnalysisThreads, selectorString, value);
            }
            finally
            {
                // Always released, matching the EnterReadLock above, even when SetInt throws.
                Session.SessionFunctionLock.ExitReadLock();
            }
            return error;
        }

        #endregion
    }
}
