using NationalInstruments;
using System;
using System.Diagnostics.CodeAnalysis;

namespace NationalInstruments.RFmx.GsmMX
{
    /// <summary>Represents configurations related to ORFS measurement.</summary>
    public sealed class RFmxGsmMXOrfsConfiguration : RFmxGsmMXSubObject
    {


        /// <summary>Constructs an instance of this class.</summary>
        internal RFmxGsmMXOrfsConfiguration(RFmxGsmMX session) : base(session)
        {
        }

        /// <summary>Configures averaging for ORFS modulation and ORFS switching measurements.</summary>
        /// <param name="selectorString">
        /// <para>A string that identifies a particular result instance.</para>
        /// <para>You do not need to specify a result instance string in this VI or method. Empty string is the only acceptable value.</para>
        /// </param>
        /// <param name="averagingEnabled">Specifies whether ORFS measurements, such as the ORFS Modulated and ORFS Switching, use averaging to compute their results.</param>
        /// <param name="averagingCount">Specifies the number of acquisitions used for averaging.</param>
        /// <param name="averagingType">Specifies the averaging type for ORFS Modulated and ORFS Switching measurements.</param>
        public int ConfigureAveraging(string selectorString, RFmxGsmMXOrfsAveragingEnabled averagingEnabled, int averagingCount, RFmxGsmMXOrfsAveragingType averagingType)
        {
            // Declared outside the try so it is still in scope for the return after finally. Every
            // path that reaches the return has assigned it.
            int errorCode;
            try
            {
                // This is a read lock, so calls on the session can run side by side, and only a
                // holder of the write lock is kept out. Setters take the read lock as well, so
                // this lock does not order two setters against each other. Every method in this
                // class follows the same lock, validate, call and unlock sequence.
                Session.SessionFunctionLock.EnterReadLock();
                // Validation runs while the lock is held, so SignalConfigurationName is read under
                // the lock. The rewritten selector is what gets sent, not the caller's string. Per
                // the parameter docs, only an empty selector is accepted.
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // Enum arguments are sent as their underlying ints, so each member's numeric value
                // is what Impl receives. Renumbering a member changes the setting sent. One Impl
                // call applies enabled, count and type together rather than as three separate
                // property writes. averagingCount is passed on with no range check here.
                errorCode = Session.Impl.OrfsConfigureAveraging(updatedSelectorString, (int)averagingEnabled, averagingCount, (int)averagingType);
            }
            finally
            {
                // Releasing in finally frees the lock even if validation or the call throws.
                Session.SessionFunctionLock.ExitReadLock();
            }

            // The status comes back as an int code. Nothing in this class turns it into an
            // exception, so callers must inspect it.
            return errorCode;
        }

        /// <summary>Configures the starting and stopping symbol indices for the evaluation of ORFS modulation and ORFS switching measurements, and specifies whether the Training Sequence Code (TSC) is included in the measurement.</summary>
        /// <param name="selectorString">
        /// <para>A string that identifies a particular result instance.</para>
        /// <para>You do not need to specify a result instance string in this VI or method. Empty string is the only acceptable value.</para>
        /// </param>
        /// <param name="evaluationSymbolsStart">Specifies the first symbol used in evaluating the ORFS measurements.</param>
        /// <param name="evaluationSymbolsIncludeTsc">
        /// <para>Specifies whether the Training Sequence Code (TSC) symbols are included during the evaluation of the ORFS Modulation and ORFS Switching measurements. In an ORFSModulation measurement, the TSC symbols are at the end of the frame. In an ORFSSwitching measurement, the TSC symbols are the two symbols before the active symbols.</para>
        /// <para>This parameter assumes one of the values from RFmxGsmMXOrfsEvaluationSymbolsIncludeTsc. By default, this parameter is set to RFmxGsmMXOrfsEvaluationSymbolsIncludeTsc.Evaluated.</para>
        /// </param>
        /// <param name="evaluationSymbolsStop">Specifies the last symbol used in evaluating the ORFS measurements.</param>
        public int ConfigureEvaluationSymbols(string selectorString, double evaluationSymbolsStart, RFmxGsmMXOrfsEvaluationSymbolsIncludeTsc evaluationSymbolsIncludeTsc, double evaluationSymbolsStop)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // Start and stop are sent as given. Nothing here checks that start is at most
                // stop, or that either is a whole symbol. The TSC choice goes over as its enum's
                // int value.
                errorCode = Session.Impl.OrfsConfigureEvaluationSymbols(updatedSelectorString, evaluationSymbolsStart, (int)evaluationSymbolsIncludeTsc, evaluationSymbolsStop);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Selects the type of ORFS measurement.</summary>
        /// <param name="selectorString">
        /// <para>A string that identifies a particular result instance.</para>
        /// <para>You do not need to specify a result instance string in this VI or method. Empty string is the only acceptable value.</para>
        /// </param>
        /// <param name="measurementType">
        /// <para>Specifies the type of ORFS measurement.</para>
        /// <para>Refer enum RFmxGsmMXOrfsMeasurementType for more details.</para>
        /// </param>
        public int ConfigureMeasurementType(string selectorString, RFmxGsmMXOrfsMeasurementType measurementType)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The measurement type is sent as its int value. Per the noise compensation docs,
                // choosing Switching makes noise compensation unsupported, and this call does not
                // check that combination.
                errorCode = Session.Impl.OrfsConfigureMeasurementType(updatedSelectorString, (int)measurementType);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Configures noise compensation for ORFS Modulation measurements.</summary>
        /// <param name="selectorString">
        /// <para>A string that identifies a particular result instance.</para>
        /// <para>You do not need to specify a result instance string in this VI or method. Empty string is the only acceptable value.</para>
        /// </param>
        /// <param name="noiseCompensationEnabled">Specifies whether to use noise compensation for the ORFS modulation measurement.</param>
        public int ConfigureNoiseCompensationEnabled(string selectorString, RFmxGsmMXOrfsNoiseCompensationEnabled noiseCompensationEnabled)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // Enabling noise compensation is not rejected here when the measurement type is
                // Switching or the offset mode is GsmBts, which the docs mark as unsupported. Any
                // complaint comes back through errorCode.
                errorCode = Session.Impl.OrfsConfigureNoiseCompensationEnabled(updatedSelectorString, (int)noiseCompensationEnabled);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Configures the offset frequency mode for ORFS measurements.</summary>
        /// <param name="selectorString">
        /// <para>A string that identifies a particular result instance.</para>
        /// <para>You do not need to specify a result instance string in this VI or method. Empty string is the only acceptable value.</para>
        /// </param>
        /// <param name="offsetFrequencyMode">Specifies the ORFS offset frequency mode.</param>
        public int ConfigureOffsetFrequencyMode(string selectorString, RFmxGsmMXOrfsOffsetFrequencyMode offsetFrequencyMode)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The custom offset arrays take effect only when this mode is Custom, per the docs
                // on the array methods. Setting the mode does not clear or check those arrays.
                errorCode = Session.Impl.OrfsConfigureOffsetFrequencyMode(updatedSelectorString, (int)offsetFrequencyMode);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Configures the offset frequency values for the ORFS modulation measurement when you set the OffsetFrequencyMode to Custom. You specify the number of offset frequencies by configuring ModulationNumberOfOffsets.</summary>
        /// <param name="selectorString">
        /// <para>A string that identifies a particular result instance.</para>
        /// <para>You do not need to specify a result instance string in this VI or method. Empty string is the only acceptable value.</para>
        /// </param>
        /// <param name="modulationCustomOffsetFrequency">Specifies the custom offset frequency for the ORFS modulation measurement.</param>
        public int ConfigureModulationCustomOffsetFrequencyArray(string selectorString, float[] modulationCustomOffsetFrequency)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                int modulationCustomOffsetFrequencyArraySize = modulationCustomOffsetFrequency == null ? 0 : modulationCustomOffsetFrequency.Length;
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                errorCode = Session.Impl.OrfsConfigureModulationCustomOffsetFrequencyArray(updatedSelectorString, modulationCustomOffsetFrequency, modulationCustomOffsetFrequencyArraySize);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Configures the offset frequency values for the ORFS switching measurement when the OffsetFrequencyMode is set to Custom. You specify the number of offset frequencies by configuring SwitchingNumberOfOffsets.</summary>
        /// <param name="selectorString">
        /// <para>A string that identifies a particular result instance.</para>
        /// <para>You do not need to specify a result instance string in this VI or method. Empty string is the only acceptable value.</para>
        /// </param>
        /// <param name="switchingCustomOffsetFrequency">Specifies the custom offset frequency for the ORFS switching measurement.</param>
        public int ConfigureSwitchingCustomOffsetFrequencyArray(string selectorString, float[] switchingCustomOffsetFrequency)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                int switchingCustomOffsetFrequencyArraySize = switchingCustomOffsetFrequency == null ? 0 : switchingCustomOffsetFrequency.Length;
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                errorCode = Session.Impl.OrfsConfigureSwitchingCustomOffsetFrequencyArray(updatedSelectorString, switchingCustomOffsetFrequency, switchingCustomOffsetFrequencyArraySize);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Gets whether ORFS measurements, such as the ORFS Modulated and ORFS Switching, use averaging to compute their results.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies the averaging enabled.</param>
        public int GetAveragingEnabled(string selectorString, out RFmxGsmMXOrfsAveragingEnabled value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // This 0 never reaches value, because GetInt must assign its out argument before
                // it returns normally.
                int valueRawData = 0;
                errorCode = Session.Properties.GetInt(RFmxGsmMXPropertyId.OrfsAveragingEnabled, updatedSelectorString, out valueRawData);
                // The int is cast without a range check, so an unknown number comes back as an
                // undefined enum value rather than an error. The cast also runs when GetInt
                // reports a failure, so read value only after checking errorCode.
                value = (RFmxGsmMXOrfsAveragingEnabled)valueRawData;
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Sets whether ORFS measurements, such as the ORFS Modulated and ORFS Switching, use averaging to compute their results.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies the averaging enabled.</param>
        public int SetAveragingEnabled(string selectorString, RFmxGsmMXOrfsAveragingEnabled value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The enum is stored through its int value, the same encoding GetAveragingEnabled
                // casts back from.
                errorCode = Session.Properties.SetInt(RFmxGsmMXPropertyId.OrfsAveragingEnabled, updatedSelectorString, (int)value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Gets the averaging type for ORFS Modulated and ORFS Switching measurements.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies averaging type.</param>
        public int GetAveragingType(string selectorString, out RFmxGsmMXOrfsAveragingType value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                int valueRawData = 0;
                errorCode = Session.Properties.GetInt(RFmxGsmMXPropertyId.OrfsAveragingType, updatedSelectorString, out valueRawData);
                // Unchecked cast: an unlisted number yields an undefined
                // RFmxGsmMXOrfsAveragingType, and the cast happens whether or not errorCode
                // signals failure.
                value = (RFmxGsmMXOrfsAveragingType)valueRawData;
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Sets the averaging type for ORFS Modulated and ORFS Switching measurements.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies averaging type.</param>
        public int SetAveragingType(string selectorString, RFmxGsmMXOrfsAveragingType value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The value is stored as an int. GetAveragingType reverses this with an unchecked
                // cast.
                errorCode = Session.Properties.SetInt(RFmxGsmMXPropertyId.OrfsAveragingType, updatedSelectorString, (int)value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Gets the number of acquisitions used for averaging.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">
        /// <para>Specifies the number of acquisitions used for averaging.</para>
        /// <para>The default value is 1.</para>
        /// </param>
        public int GetAveragingCount(string selectorString, out int value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The out argument is filled directly by GetInt, so no cast or default is applied
                // here.
                errorCode = Session.Properties.GetInt(RFmxGsmMXPropertyId.OrfsAveragingCount, updatedSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Sets the number of acquisitions used for averaging.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">
        /// <para>Specifies the number of acquisitions used for averaging.</para>
        /// <para>The default value is 1.</para>
        /// </param>
        public int SetAveragingCount(string selectorString, int value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // There is no range check here. The documented default is 1, and any other count,
                // including zero or a negative number, goes to the property store as is.
                errorCode = Session.Properties.SetInt(RFmxGsmMXPropertyId.OrfsAveragingCount, updatedSelectorString, value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Gets the first symbol used in evaluating the ORFS measurements.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies the starting symbol used in evaluating the ORFS measurements.</param>
        public int GetEvaluationSymbolsStart(string selectorString, out double value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // This is a double, so fractional symbol positions are passed through unrounded.
                errorCode = Session.Properties.GetDouble(RFmxGsmMXPropertyId.OrfsEvaluationSymbolsStart, updatedSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Sets the first symbol used in evaluating the ORFS measurements.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies the starting symbol used in evaluating the ORFS measurements.</param>
        public int SetEvaluationSymbolsStart(string selectorString, double value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // Set independently of the stop value; nothing here keeps start at or below stop.
                errorCode = Session.Properties.SetDouble(RFmxGsmMXPropertyId.OrfsEvaluationSymbolsStart, updatedSelectorString, value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Gets the last symbol used in evaluating the ORFS measurements.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies the ending symbol used in evaluating the ORFS measurements.</param>
        public int GetEvaluationSymbolsStop(string selectorString, out double value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The stop value is read as a double, with no rounding to a symbol boundary.
                errorCode = Session.Properties.GetDouble(RFmxGsmMXPropertyId.OrfsEvaluationSymbolsStop, updatedSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Sets the last symbol used in evaluating the ORFS measurements.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies the ending symbol used in evaluating the ORFS measurements.</param>
        public int SetEvaluationSymbolsStop(string selectorString, double value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // Stop is written on its own, so a pair can briefly hold start greater than stop
                // between two setter calls. ConfigureEvaluationSymbols sets both in one call.
                errorCode = Session.Properties.SetDouble(RFmxGsmMXPropertyId.OrfsEvaluationSymbolsStop, updatedSelectorString, value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>
        /// <para>Gets whether the Training Sequence Code (TSC) symbols are included during the evaluation of the ORFS Modulation and ORFS Switching measurements.</para>
        /// <para>In an ORFSModulation measurement, the TSC symbols are at the end of the frame. In an ORFSSwitching measurement, the TSC symbols are the two symbols before the active symbols.</para>
        /// </summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">
        /// <para>Specifies whether the Training Sequence Code (TSC) symbols are included during the evaluation of the ORFS Modulation and ORFS Switching measurements.</para>
        /// <para>In an ORFSModulation measurement, the TSC symbols are at the end of the frame. In an ORFSSwitching measurement, the TSC symbols are the two symbols before the active symbols.</para>
        /// <para>This parameter assumes one of the values from RFmxGsmMXOrfsEvaluationSymbolsIncludeTsc. By default, this parameter is set to RFmxGsmMXOrfsEvaluationSymbolsIncludeTsc.Evaluated.</para>
        /// </param>
        public int GetEvaluationSymbolsIncludeTsc(string selectorString, out RFmxGsmMXOrfsEvaluationSymbolsIncludeTsc value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                int valueRawData = 0;
                errorCode = Session.Properties.GetInt(RFmxGsmMXPropertyId.OrfsEvaluationSymbolsIncludeTsc, updatedSelectorString, out valueRawData);
                // The cast is unchecked and runs even on a failed read, so check errorCode before
                // using value.
                value = (RFmxGsmMXOrfsEvaluationSymbolsIncludeTsc)valueRawData;
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>
        /// <para>Sets whether the Training Sequence Code (TSC) symbols are included during the evaluation of the ORFS Modulation and ORFS Switching measurements.</para>
        /// <para>In an ORFSModulation measurement, the TSC symbols are at the end of the frame. In an ORFSSwitching measurement, the TSC symbols are the two symbols before the active symbols.</para>
        /// </summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">
        /// <para>Specifies whether the Training Sequence Code (TSC) symbols are included during the evaluation of the ORFS Modulation and ORFS Switching measurements.</para>
        /// <para>In an ORFSModulation measurement, the TSC symbols are at the end of the frame. In an ORFSSwitching measurement, the TSC symbols are the two symbols before the active symbols.</para>
        /// <para>This parameter assumes one of the values from RFmxGsmMXOrfsEvaluationSymbolsIncludeTsc. By default, this parameter is set to RFmxGsmMXOrfsEvaluationSymbolsIncludeTsc.Evaluated.</para>
        /// </param>
        public int SetEvaluationSymbolsIncludeTsc(string selectorString, RFmxGsmMXOrfsEvaluationSymbolsIncludeTsc value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // Written as the enum's int value. The documented default is Evaluated.
                errorCode = Session.Properties.SetInt(RFmxGsmMXPropertyId.OrfsEvaluationSymbolsIncludeTsc, updatedSelectorString, (int)value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Gets whether to enable ORFS measurement.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies whether to enable ORFS measurement.</param>
        public int GetMeasurementEnabled(string selectorString, out bool value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // GetBool fills value directly; there is no enum mapping for this flag.
                errorCode = Session.Properties.GetBool(RFmxGsmMXPropertyId.OrfsMeasurementEnabled, updatedSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Specifies whether to enable ORFS measurement.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies whether to enable ORFS measurement.</param>
        public int SetMeasurementEnabled(string selectorString, bool value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // Uses SetBool, unlike the enum-valued flags in this class, which go through
                // SetInt.
                errorCode = Session.Properties.SetBool(RFmxGsmMXPropertyId.OrfsMeasurementEnabled, updatedSelectorString, value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>
        /// <para>Gets the type of ORFS measurement.</para>
        /// </summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">
        /// <para>Specifies the type of ORFS measurement.</para>
        /// <para>Refer enum RFmxGsmMXOrfsMeasurementType for more details.</para>
        /// </param>
        public int GetMeasurementType(string selectorString, out RFmxGsmMXOrfsMeasurementType value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                int valueRawData = 0;
                errorCode = Session.Properties.GetInt(RFmxGsmMXPropertyId.OrfsMeasurementType, updatedSelectorString, out valueRawData);
                // An unlisted number becomes an undefined RFmxGsmMXOrfsMeasurementType. Check
                // errorCode first.
                value = (RFmxGsmMXOrfsMeasurementType)valueRawData;
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>
        /// <para>Sets the type of ORFS measurement.</para>
        /// </summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">
        /// <para>Specifies the type of ORFS measurement.</para>
        /// <para>Refer enum RFmxGsmMXOrfsMeasurementType for more details.</para>
        /// </param>
        public int SetMeasurementType(string selectorString, RFmxGsmMXOrfsMeasurementType value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The type is stored as an int. Switching rules out noise compensation per the
                // docs, and that is not checked here.
                errorCode = Session.Properties.SetInt(RFmxGsmMXPropertyId.OrfsMeasurementType, updatedSelectorString, (int)value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Gets the ORFS offset frequency mode.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies the ORFS offset frequency mode.</param>
        public int GetOffsetFrequencyMode(string selectorString, out RFmxGsmMXOrfsOffsetFrequencyMode value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                int valueRawData = 0;
                errorCode = Session.Properties.GetInt(RFmxGsmMXPropertyId.OrfsOffsetFrequencyMode, updatedSelectorString, out valueRawData);
                // An unchecked cast; a failed read still assigns value.
                value = (RFmxGsmMXOrfsOffsetFrequencyMode)valueRawData;
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Sets the ORFS offset frequency mode.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies the ORFS offset frequency mode.</param>
        public int SetOffsetFrequencyMode(string selectorString, RFmxGsmMXOrfsOffsetFrequencyMode value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The offset mode is written as an int. With Custom, the offsets come from the
                // custom arrays and their NumberOfOffsets counts.
                errorCode = Session.Properties.SetInt(RFmxGsmMXPropertyId.OrfsOffsetFrequencyMode, updatedSelectorString, (int)value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>
        /// <para>Gets whether to use noise compensation for the ORFS modulation measurement.</para>
        /// <para>Noise Compensation is not supported when ORFSMXMeasurementType is RFmxGsmMXOrfsMeasurementType.Switching or when the RFmxGsmMXOrfsOffsetFrequencyMode is RFmxGsmMXOrfsOffsetFrequencyMode.GsmBts.</para>
        /// </summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies whether to use noise compensation for the ORFS modulation measurement.</param>
        public int GetNoiseCompensationEnabled(string selectorString, out RFmxGsmMXOrfsNoiseCompensationEnabled value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                int valueRawData = 0;
                errorCode = Session.Properties.GetInt(RFmxGsmMXPropertyId.OrfsNoiseCompensationEnabled, updatedSelectorString, out valueRawData);
                // An undefined RFmxGsmMXOrfsNoiseCompensationEnabled value is possible if the
                // stored number is not a listed member.
                value = (RFmxGsmMXOrfsNoiseCompensationEnabled)valueRawData;
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>
        /// <para>Sets whether to use noise compensation for the ORFS modulation measurement.</para>
        /// <para>Noise Compensation is not supported when ORFSMXMeasurementType is RFmxGsmMXOrfsMeasurementType.Switching or when the RFmxGsmMXOrfsOffsetFrequencyMode is RFmxGsmMXOrfsOffsetFrequencyMode.GsmBts.</para>
        /// </summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies whether to use noise compensation for the ORFS modulation measurement.</param>
        public int SetNoiseCompensationEnabled(string selectorString, RFmxGsmMXOrfsNoiseCompensationEnabled value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The value is written without checking it against MeasurementType or
                // OffsetFrequencyMode. Unsupported combinations are left to the property store to
                // report.
                errorCode = Session.Properties.SetInt(RFmxGsmMXPropertyId.OrfsNoiseCompensationEnabled, updatedSelectorString, (int)value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Gets whether to compute the traces for all carriers, such as the original traces, measurement traces, in-band results, and offset results.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies whether to compute the traces for all carriers, such as the original traces, measurement traces, in-band results, and offset results.</param>
        public int GetAllTracesEnabled(string selectorString, out bool value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // A plain bool; no conversion is needed.
                errorCode = Session.Properties.GetBool(RFmxGsmMXPropertyId.OrfsAllTracesEnabled, updatedSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Specifies whether to compute the traces for all carriers, such as the original traces, measurement traces, in-band results, and offset results.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies whether to compute the traces for all carriers, such as the original traces, measurement traces, in-band results, and offset results.</param>
        public int SetAllTracesEnabled(string selectorString, bool value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // Turning this on asks for traces for all carriers, so it can increase the work
                // done per measurement.
                errorCode = Session.Properties.SetBool(RFmxGsmMXPropertyId.OrfsAllTracesEnabled, updatedSelectorString, value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Gets the number of worker threads RFmx uses to analyze the acquired signal in parallel. Each worker thread is capable of analyzing one acquired record. Configure this property before fetching ORFSMX measurements.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">
        /// <para>Specifies the maximum number of threads used for parallelism for ORFS measurement.</para>
        /// <para>A value of -1 sets the number of worker threads automatically. This process gives you the best performance for most cases.</para>
        /// <para>A value greater than or equal to 0 can be used to control the number of threads.</para>
        /// <para>A value of 0 turns off parallelism and the acquired signal is analyzed in the process context.</para>
        /// <para>Better performance may be observed when you set this property to the number of logical cores on the system.</para>
        /// </param>
        public int GetNumberOfAnalysisThreads(string selectorString, out int value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The raw count is returned. -1 means automatic and 0 means no parallelism, so a
                // negative result is a valid setting rather than an error.
                errorCode = Session.Properties.GetInt(RFmxGsmMXPropertyId.OrfsNumberOfAnalysisThreads, updatedSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Sets the number of worker threads RFmx uses to analyze the acquired signal in parallel. Each worker thread is capable of analyzing one acquired record. Configure this property before fetching ORFSMX measurements.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">
        /// <para>Specifies the maximum number of threads used for parallelism for ORFS measurement.</para>
        /// <para>A value of -1 sets the number of worker threads automatically. This process gives you the best performance for most cases.</para>
        /// <para>A value greater than or equal to 0 can be used to control the number of threads.</para>
        /// <para>A value of 0 turns off parallelism and the acquired signal is analyzed in the process context.</para>
        /// <para>Better performance may be observed when you set this property to the number of logical cores on the system.</para>
        /// </param>
        public int SetNumberOfAnalysisThreads(string selectorString, int value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // -1 (automatic) and 0 (analysis in the process context) are meaningful values.
                // They are passed through unchecked, as is any other number. Per the docs, set
                // this before fetching results.
                errorCode = Session.Properties.SetInt(RFmxGsmMXPropertyId.OrfsNumberOfAnalysisThreads, updatedSelectorString, value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Gets the number of offset frequency points at which to measure ORFS Modulation measurement results. To define a custom offset frequency, set the OffsetFrequencyMode to Custom, and configure the offset frequencies in the ModulationCustomOffsetFrequency property.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">
        /// <para>Specifies the number of offset frequencies supported for ModulationCustomOffsetFrequency property.</para>
        /// <para>The default value is 2.</para>
        /// </param>
        public int GetModulationNumberOfOffsets(string selectorString, out int value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The documented default is 2. This count is stored separately from any custom
                // array.
                errorCode = Session.Properties.GetInt(RFmxGsmMXPropertyId.OrfsModulationNumberOfOffsets, updatedSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Specifies the number of offset frequency points at which to measure ORFS Modulation measurement results. To define a custom offset frequency, set the OffsetFrequencyMode to Custom, and configure the offset frequencies in the ModulationCustomOffsetFrequency property.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">
        /// <para>Specifies the number of offset frequencies supported for ModulationCustomOffsetFrequency property.</para>
        /// <para>The default value is 2.</para>
        /// </param>
        public int SetModulationNumberOfOffsets(string selectorString, int value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The custom array set through ConfigureModulationCustomOffsetFrequencyArray
                // carries its own length. This count is a separate property, and nothing here
                // keeps the two in step.
                errorCode = Session.Properties.SetInt(RFmxGsmMXPropertyId.OrfsModulationNumberOfOffsets, updatedSelectorString, value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Gets the ORFS modulation offset frequency values at which to make the measurements. The array must be sorted in the ascending order.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">
        /// <para>Specifies the ORFSMX measurement modulation offset frequency.</para>
        /// <para>The default value is 400000 Hz.</para>
        /// </param>
        public int GetModulationOffsetFrequency(string selectorString, out float value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // Single precision: the default of 400000 Hz is exact as a float.
                errorCode = Session.Properties.GetSingle(RFmxGsmMXPropertyId.OrfsModulationOffsetFrequency, updatedSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Specifies the ORFS modulation offset frequency values at which to make the measurements. The array must be sorted in the ascending order.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">
        /// <para>Specifies the ORFSMX measurement modulation offset frequency.</para>
        /// <para>The default value is 400000 Hz.</para>
        /// </param>
        public int SetModulationOffsetFrequency(string selectorString, float value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // Stored as float, so large frequencies lose precision. 1234567.89 Hz would be
                // kept as 1234567.875 Hz.
                errorCode = Session.Properties.SetSingle(RFmxGsmMXPropertyId.OrfsModulationOffsetFrequency, updatedSelectorString, value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Gets the resolution bandwidth (RBW) to be used for ORFS modulation measurement when relative to carrier power is enabled.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies the offset RBW for ORFS modulation measurement.</param>
        public int GetModulationOffsetRbw(string selectorString, out double value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // Read as a double, unlike the offset frequencies, which are floats.
                errorCode = Session.Properties.GetDouble(RFmxGsmMXPropertyId.OrfsModulationOffsetRbw, updatedSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Gets the number of offset frequency points at which to measure ORFS Switching measurement results. To define a custom offset frequency, set the OffsetFrequencyMode to Custom, and configure the offset frequencies in the SwitchingCustomOffsetFrequency property.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">
        /// <para>Specifies the number of elements in the SwitchingCustomOffsetFrequency property array.</para>
        /// <para>The default value is 2.</para>
        /// </param>
        public int GetSwitchingNumberOfOffsets(string selectorString, out int value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The documented default is 2. This count is kept apart from the switching custom
                // array's own length.
                errorCode = Session.Properties.GetInt(RFmxGsmMXPropertyId.OrfsSwitchingNumberOfOffsets, updatedSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Specifies the number of offset frequency points at which to measure ORFS Switching measurement results. To define a custom offset frequency, set the OffsetFrequencyMode to Custom, and configure the offset frequencies in the SwitchingCustomOffsetFrequency property.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">
        /// <para>Specifies the number of elements in the SwitchingCustomOffsetFrequency property array.</para>
        /// <para>The default value is 2.</para>
        /// </param>
        public int SetSwitchingNumberOfOffsets(string selectorString, int value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // Nothing ties this count to the length of the array passed to
                // ConfigureSwitchingCustomOffsetFrequencyArray.
                errorCode = Session.Properties.SetInt(RFmxGsmMXPropertyId.OrfsSwitchingNumberOfOffsets, updatedSelectorString, value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Gets the ORFS switching offset frequency values, specified in Hz, at which to make the measurements. The array must be sorted in the ascending order.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">
        /// <para>Specifies the ORFSMX measurement switching offset frequency.</para>
        /// <para>The default value is 1200000 Hz.</para>
        /// </param>
        public int GetSwitchingOffsetFrequency(string selectorString, out float value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // A float value; the default of 1200000 Hz is exactly representable.
                errorCode = Session.Properties.GetSingle(RFmxGsmMXPropertyId.OrfsSwitchingOffsetFrequency, updatedSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Specifies the ORFS switching offset frequency values, specified in Hz, at which to make the measurements. The array must be sorted in the ascending order.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">
        /// <para>Specifies the ORFSMX measurement switching offset frequency.</para>
        /// <para>The default value is 1200000 Hz.</para>
        /// </param>
        public int SetSwitchingOffsetFrequency(string selectorString, float value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // Stored as float, with float rounding for values that need more than 24
                // significant bits.
                errorCode = Session.Properties.SetSingle(RFmxGsmMXPropertyId.OrfsSwitchingOffsetFrequency, updatedSelectorString, value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Gets the resolution bandwidth (RBW) to be used for ORFS switching measurement when relative to carrier power is enabled.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">
        /// <para>Specifies the offset RBW for the ORFS switching measurement.</para>
        /// <para>The default value is 3000 Hz.</para>
        /// </param>
        public int GetSwitchingOffsetRbw(string selectorString, out double value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // A double; the documented default is 3000 Hz.
                errorCode = Session.Properties.GetDouble(RFmxGsmMXPropertyId.OrfsSwitchingOffsetRbw, updatedSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Gets the resolution bandwidth to be used when measuring the ORFS carrier power.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies the resolution bandwidth to be used for the ORFS carrier power measurement.</param>
        public int GetModulationCarrierRbw(string selectorString, out double value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // Read as a double, although the offset frequencies in this class are floats.
                errorCode = Session.Properties.GetDouble(RFmxGsmMXPropertyId.OrfsModulationCarrierRbw, updatedSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Specifies the resolution bandwidth to be used when measuring the ORFS carrier power.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies the resolution bandwidth to be used for the ORFS carrier power measurement.</param>
        public int SetModulationCarrierRbw(string selectorString, double value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // Written as a double with no range check here.
                errorCode = Session.Properties.SetDouble(RFmxGsmMXPropertyId.OrfsModulationCarrierRbw, updatedSelectorString, value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Gets the resolution bandwidth to be used when measuring the ORFS carrier power.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies the resolution bandwidth to be used for the ORFS carrier power measurement.</param>
        public int GetSwitchingCarrierRbw(string selectorString, out double value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // Read as a double from the switching carrier RBW property, which is separate from
                // the modulation carrier RBW.
                errorCode = Session.Properties.GetDouble(RFmxGsmMXPropertyId.OrfsSwitchingCarrierRbw, updatedSelectorString, out value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Specifies the resolution bandwidth to be used when measuring the ORFS carrier power.</summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies the resolution bandwidth to be used for the ORFS carrier power measurement.</param>
        public int SetSwitchingCarrierRbw(string selectorString, double value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // Sets only the switching carrier RBW. The modulation carrier RBW is a separate
                // property.
                errorCode = Session.Properties.SetDouble(RFmxGsmMXPropertyId.OrfsSwitchingCarrierRbw, updatedSelectorString, value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Gets the evaluation symbols scope for the ORFS measurement.
        /// </summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies the evaluation symbols scope used for ORFS measurement.</param>
        public int GetEvaluationSymbolsScope(string selectorString, out RFmxGsmMXOrfsEvaluationSymbolsScope value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                int valueRawData = 0;
                errorCode = Session.Properties.GetInt(RFmxGsmMXPropertyId.OrfsEvaluationSymbolsScope, updatedSelectorString, out valueRawData);
                // The cast is unchecked, and value is set even when errorCode reports a failure.
                value = (RFmxGsmMXOrfsEvaluationSymbolsScope)valueRawData;
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Specifies the evaluation symbols scope.
        /// </summary>
        /// <param name="selectorString">
        /// <para>Pass an empty string.</para>
        /// <para>An empty string is the only selector string supported for this property.</para>
        /// </param>
        /// <param name="value">Specifies the evaluation symbols scope used for ORFS measurement.</param>
        public int SetEvaluationSymbolsScope(string selectorString, RFmxGsmMXOrfsEvaluationSymbolsScope value)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The scope enum is written through its int value, and GetEvaluationSymbolsScope
                // casts it back without checking.
                errorCode = Session.Properties.SetInt(RFmxGsmMXPropertyId.OrfsEvaluationSymbolsScope, updatedSelectorString, (int)value);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>
        /// <para>Configures the offset frequency values for the ORFS modulation measurement when you set the OffsetFrequencyMode to Custom.</para>
        /// <para>You specify the number of offset frequencies by configuring ModulationNumberOfOffsets.</para>
        /// </summary>
        /// <param name="selectorString">
        /// <para>A string that identifies a particular result instance.</para>
        /// <para>You do not need to specify a result instance string in this VI or method. Empty string is the only acceptable value.</para>
        /// </param>
        /// <param name="modulationCustomOffsetFrequency">Specifies the custom offset frequency for the ORFS modulation measurement.</param>
        [Obsolete("Use ConfigureModulationCustomOffsetFrequencyArray(string selectorString, float[] modulationCustomOffsetFrequency) method to configure")]
        public int ConfigureModulationCustomOffsetFrequencyArray(string selectorString, double[] modulationCustomOffsetFrequency)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The size is taken from the double array and also serves as the count for the
                // converted array. ConvertAll maps elements one to one, so both lengths always
                // match.
                int modulationCustomOffsetFrequencyArraySize = modulationCustomOffsetFrequency == null ? 0 : modulationCustomOffsetFrequency.Length;
                float[] modulationCustomOffsetFrequencyAsFloat = null;
                // This guard keeps Array.ConvertAll away from a null array, which it would reject
                // with ArgumentNullException. An empty array also skips conversion, so null and
                // empty input both reach Impl as null with a size of 0. The float overload passes
                // an empty array through unchanged.
                if (modulationCustomOffsetFrequencyArraySize > 0)
                {
                    // Each double is narrowed to float because the Impl call takes a float array.
                    // Precision beyond float's 24-bit mantissa is lost: 1234567.89 becomes
                    // 1234567.875, while 400000.0 and 1200000.0 stay exact. A double outside float
                    // range becomes positive or negative infinity instead of raising an error.
                    modulationCustomOffsetFrequencyAsFloat = Array.ConvertAll<double, float>(modulationCustomOffsetFrequency, element => Convert.ToSingle(element));
                }

                // Impl receives either null with size 0, or a float array whose length equals the
                // size. The original double values are not kept anywhere.
                errorCode = Session.Impl.OrfsConfigureModulationCustomOffsetFrequencyArray(updatedSelectorString, modulationCustomOffsetFrequencyAsFloat, modulationCustomOffsetFrequencyArraySize);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }

        /// <summary>Configures the offset frequency values for the ORFS switching measurement when the OffsetFrequencyMode is set to Custom.</summary>
        /// <param name="selectorString">
        /// <para>A string that identifies a particular result instance.</para>
        /// <para>You do not need to specify a result instance string in this VI or method. Empty string is the only acceptable value.</para>
        /// </param>
        /// <param name="switchingCustomOffsetFrequency">Specifies the custom offset frequency for the ORFS switching measurement.</param>
        [Obsolete("Use ConfigureSwitchingCustomOffsetFrequencyArray(string selectorString, float[] switchingCustomOffsetFrequency) method to configure")]
        public int ConfigureSwitchingCustomOffsetFrequencyArray(string selectorString, double[] switchingCustomOffsetFrequency)
        {
            int errorCode;
            try
            {
                Session.SessionFunctionLock.EnterReadLock();
                string updatedSelectorString = Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);
                // The count is read from the caller's double array and still matches the converted
                // float array, because ConvertAll keeps the length.
                int switchingCustomOffsetFrequencyArraySize = switchingCustomOffsetFrequency == null ? 0 : switchingCustomOffsetFrequency.Length;
                float[] switchingCustomOffsetFrequencyAsFloat = null;
                // Null and empty input both leave the float array null and the size 0, so
                // ConvertAll never sees a null source.
                if (switchingCustomOffsetFrequencyArraySize > 0)
                {
                    // Same narrowing as the modulation overload. 1234567.89 Hz is sent as
                    // 1234567.875 Hz, and out-of-range doubles become infinity.
                    switchingCustomOffsetFrequencyAsFloat = Array.ConvertAll<double, float>(switchingCustomOffsetFrequency, element => Convert.ToSingle(element));
                }

                errorCode = Session.Impl.OrfsConfigureSwitchingCustomOffsetFrequencyArray(updatedSelectorString, switchingCustomOffsetFrequencyAsFloat, switchingCustomOffsetFrequencyArraySize);
            }
            finally
            {
                Session.SessionFunctionLock.ExitReadLock();
            }

            return errorCode;
        }
    }
}
