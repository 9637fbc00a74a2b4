/*
 * Builds the slash-separated selector strings passed to the measurement calls by joining prefixed
 * segments. PrependSignalString puts a "signal::" segment in front of an existing selector.
 * BuildResultString makes sure a result name carries the "result::" prefix. BuildSlotString and
 * BuildOffsetString share AppendNumber to add a "slot" or "offset" segment to a selector. No state
 * is shared beyond the constant prefixes, so the calls can be made in any order.
 */
using System;
using System.Globalization;
using System.Text;

namespace NationalInstruments.RFmx.GsmMX.Internal
{
    /// <summary>
    /// Provides methods for creating the selector strings. 
    /// </summary>
    /// <remarks>
    /// This class is internal to the assembly. Use it to define all the queryable properties that can be used to create instances
    /// of selector strings.
    /// </remarks>
    internal static class RFmxGsmMXBuildStringUtility
    {
        // Selector strings constructors
        private const string SignalNamePrefix = "signal::";
        private const string ResultNamePrefix = "result::";
        private const string SlotNumberPrefix = "slot";
        private const string OffsetNumberPrefix = "offset";
        /// <summary>
        /// Used in place of digits when the number is -1, so slot -1 gives "slot::all".
        /// </summary>
        private const string AllNumberString = "::all";


        internal static string SignalStringPrefix
        {
            get { return SignalNamePrefix; }
        }

        /// <summary>
        /// With both arguments set, ("sig", "result::r1") gives "signal::sig/result::r1". With no
        /// signal name, the selector is returned unchanged.
        /// </summary>
        internal static string PrependSignalString(string signalName, string selectorString)
        {
            StringBuilder selector = new StringBuilder();

            if (!string.IsNullOrEmpty(signalName) && !string.IsNullOrEmpty(selectorString))
            {
                selector.AppendFormat("{0}{1}/{2}", SignalNamePrefix, signalName, selectorString);
            }
            else if (!string.IsNullOrEmpty(signalName))
            {
                selector.AppendFormat("{0}{1}", SignalNamePrefix, signalName);
            }
            else
            {
                selector.Append(selectorString);
            }

            return selector.ToString();
        }

        internal static string BuildResultString(string resultName)
        {
            StringBuilder selector = new StringBuilder();
            // A null or empty name yields an empty string.
            if (!string.IsNullOrEmpty(resultName))
            {
                // The check ignores case, so "Result::a" is kept as is instead of being prefixed a
                // second time.
                if (resultName.StartsWith(ResultNamePrefix, StringComparison.OrdinalIgnoreCase))
                {
                    selector.Append(resultName);
                }
                else
                {
                    selector.AppendFormat("{0}{1}", ResultNamePrefix, resultName);
                }
            }

            return selector.ToString();
        }

        private static string AppendNumber(string prefix, int number, string selector)
        {
            StringBuilder selectorWithNumber = new StringBuilder();
            string numberText;

            // Only -1 maps to "all"; any other negative is written as digits, such as "slot-2".
            if (number == -1)
            {
                numberText = AllNumberString;
            }
            else
            {
                // Invariant culture keeps the digits the same under any thread culture.
                numberText = number.ToString(CultureInfo.InvariantCulture);
            }

            // An empty selector gets no leading slash, while ("result::r0", 3) gives
            // "result::r0/slot3".
            if (string.IsNullOrEmpty(selector))
            {
                selectorWithNumber.AppendFormat("{0}{1}", prefix, numberText);
            }
            else
            {
                selectorWithNumber.AppendFormat("{0}/{1}{2}", selector, prefix, numberText);
            }

            return selectorWithNumber.ToString();
        }

        internal static string BuildSlotString(string selectorString, int slotNumber)
        {
            return AppendNumber(SlotNumberPrefix, slotNumber, selectorString);
        }

        internal static string BuildOffsetString(string selectorString, int offsetNumber)
        {
            return AppendNumber(OffsetNumberPrefix, offsetNumber, selectorString);
        }
    }
}
