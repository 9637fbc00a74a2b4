/*
 * Checks arguments before they reach RFmx GSM calls and turns failures into exceptions built by
 * RFmxGsmMXExceptionBuilder. Selector strings must not already start with the signal prefix, and
 * the signal name is then put in front of them. Signal names have that prefix removed if present.
 * Arrays passed together must share one length, and that length is returned.
 */
using System;
using System.Text;

namespace NationalInstruments.RFmx.GsmMX.Internal
{
    internal static class RFmxGsmMXParameterCheck
    {
        #region ParameterValidationMethods

        #region ValidateNotNull
        /// <summary>
        /// Throws an ArgumentNullException naming parameterName; the class constraint keeps value
        /// types out.
        /// </summary>
        internal static void ValidateNotNull<T>(T parameter, string parameterName) where T : class
        {
            if (parameter == null)
            {
                throw RFmxGsmMXExceptionBuilder.NullValue(parameterName);
            }
        }
        #endregion

        #region ValidateSignalNotEmpty
        public static void ValidateSignalNotEmpty(string value, string parameterName)
        {
            // Only the exact empty string is rejected, so a name of spaces passes.
            if (value.Equals(string.Empty))
            {
                throw RFmxGsmMXExceptionBuilder.EmptySignal(parameterName);
            }
        }
        #endregion

        #region ValidateAndUpdateSelectorString
        public static string ValidateAndUpdateSelectorString(string selectorString, string signalName)
        {
            ValidateNotNull(selectorString, "selectorString");

            // The prefix test ignores letter case, so a selector that already names a signal in
            // any case is refused.
            if (selectorString.StartsWith(RFmxGsmMXBuildStringUtility.SignalStringPrefix, StringComparison.OrdinalIgnoreCase))
            {
                throw RFmxGsmMXExceptionBuilder.InvalidSelectorStringException("selectorString");
            }

            // The signal part comes only from signalName, which PrependSignalString combines with
            // the checked selector.
            return RFmxGsmMXBuildStringUtility.PrependSignalString(signalName, selectorString);
        }
        #endregion

        #region ValidateArrayParameterSizesAreEqual

        public static int ValidateArrayParameterSizesAreEqual(string[] arrayParamterNames, params Array[] arrayParameters)
        {
            var requiredSize = 0;
            // -1 means no non-empty array has been seen yet. Lengths {null, 3, 0, 3} return 3, {2,
            // 3} throws, and all null or empty return 0.
            var requiredSizeCount = -1;
            foreach (Array array in arrayParameters)
            {
                if (array != null && array.Length != 0)
                {
                    if (requiredSizeCount == -1)
                    {
                        requiredSizeCount = array.Length;
                        requiredSize = requiredSizeCount;
                    }
                    else if (array.Length != requiredSizeCount)
                    {
                        // The message lists every non-null array name, empty ones included, not
                        // just the two that differ.
                        throw RFmxGsmMXExceptionBuilder.ArraySizeMismatch(GetNonNullArrayParameterNames(arrayParamterNames, arrayParameters));
                    }
                }
            }

            return requiredSize;
        }
        
        /// <summary>
        /// arrayParamterNames is read by the same index as arrayParameters, so it needs at least as
        /// many entries.
        /// </summary>
        private static string GetNonNullArrayParameterNames(string[] arrayParamterNames, Array[] arrayParameters)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < arrayParameters.Length; i++)
            {
                if (arrayParameters[i] != null)
                {
                    sb.AppendFormat("{0}{1}", arrayParamterNames[i], ",");
                }
            }

            if (sb.Length > 0)
            {
                // Drops the trailing comma, so names "a" and "b" give "a,b".
                sb.Remove(sb.Length - 1, 1);
            }

            return sb.ToString();
        }
        #endregion

        #region Contains
        /// <summary>
        /// Extension method; "ABC".Contains("b", StringComparison.OrdinalIgnoreCase) returns true.
        /// </summary>
        public static bool Contains(this String source, String toCheck, StringComparison comp)
        {
            return source.IndexOf(toCheck, comp) >= 0;
        }
        #endregion

        #region ValidateSignalQualifier
        internal static string ValidateAndRemoveSignalQualifier(string signalName, string parameterName)
        {
            ValidateNotNull(signalName, parameterName);

            if (signalName.StartsWith(RFmxGsmMXBuildStringUtility.SignalStringPrefix, StringComparison.OrdinalIgnoreCase))
            {
                // Keeps only the text after the prefix; a name without the prefix comes back
                // unchanged.
                return signalName.Substring(RFmxGsmMXBuildStringUtility.SignalStringPrefix.Length);
            }
            else
            {
                return signalName;
            }
        }
        #endregion
        #endregion
    }
}
