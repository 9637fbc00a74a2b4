namespace NationalInstruments.RFmx.GsmMX.Internal
{
    using System;
    using System.Globalization;
    using System.Resources;
    using System.Reflection;
    using NationalInstruments;
    using NationalInstruments.Restricted;
    using NationalInstruments.RFmx.InstrMX;

    /// <summary>
    /// This class is used to create the exceptions.
    /// </summary>
    internal class RFmxGsmMXExceptionBuilder : ExceptionBuilderBase
    {
        #region Static Fields
        /// <summary>
        /// Represents resourcemanager for getting the resourcestring
        /// </summary>
        internal static readonly ResourceManager ResourceManager = new ResourceManager("NationalInstruments.RFmx.GsmMX.Internal.Resource", Assembly.GetExecutingAssembly());
        #endregion

        #region Private Constructors
        /// <summary>
        /// This constructor is declared private to prevent accidentally instantiating this class. This class contains only static methods and should never be instantiated.
        /// </summary>
        private RFmxGsmMXExceptionBuilder() { }
        #endregion

        #region Internal Methods
        /// <summary>
        /// This method is used to get resourcestring.
        /// </summary>
        /// <param name="resourceStringName">
        /// It is a <see cref="String"/> representing name of resourcestring.
        /// </param>
        /// <returns>
        /// It returns a <see cref="String"/> representing error description.
        /// </returns>
        internal static string GetResourceString(string resourceStringName)
        {
            // Returns null when no entry has this name, and the formatting below then renders it
            // as empty text instead of throwing.
            return ResourceManager.GetString(resourceStringName);
        }
        #endregion
        
        #region Private Methods
        /// <summary>
        /// This method is used to create the complete exception message.
        /// </summary>
        /// <param name="errorDescription">
        /// It is a <see cref="string"/> representing exception message.
        /// </param>
        private static string GetCompleteErrorDescription(string errorDescription)
        {
            // Every message is built as the prefix resource, a colon, then the description. For
            // example, prefix P and description D give "P: D".
            return string.Format(CultureInfo.CurrentCulture, "{0}: {1}", GetResourceString("xExceptionMessagePrefix"), errorDescription);
        }
        #endregion

        #region Internal Static Methods for exceptions
        /// <summary>
        /// This method is used to initialize the ObjectDisposedException.
        /// </summary>
        /// <param name="objectName">
        /// Represents name of object.
        /// </param>
        internal static Exception DisposedObject(string objectName)
        {
            // The object name is passed separately so it stays available in ObjectName as well as
            // in the message.
            return new ObjectDisposedException(objectName, GetCompleteErrorDescription(GetResourceString("xObjectDisposed")));
        }

        /// <summary>
        /// This method is used to initialize the ArgumentNullException.
        /// </summary>
        /// <param name="paramName">
        /// Represents the name of the parameter.
        /// </param>
        internal static Exception NullValue(string paramName)
        {
            // ArgumentNullException takes the parameter name first and the message second. The
            // ArgumentException builders below take them in the opposite order.
            return new ArgumentNullException(paramName, GetCompleteErrorDescription(GetResourceString("xArgumentNull")));
        }

        /// <summary>
        /// This method is used to initialize the RFmxException.
        /// </summary>
        /// <param name="description">
        /// Represents the error description.
        /// </param>
        internal static Exception RFmxException(string description)
        {
            // The description is used as given after the prefix. It is not looked up as a resource
            // name, so pass the message text itself.
            return new RFmxException(GetCompleteErrorDescription(description));
        }

        /// <summary>
        /// This method is used to initialize the ArgumentException.
        /// </summary>
        /// <param name="parameterNames">
        /// Represents name of parameter for which Size of array is incorrect.
        /// </param>
        internal static Exception ArraySizeMismatch(string parameterNames)
        {
            // The parameter names are appended after the complete message, giving text such as
            // "prefix: mismatch text: a,c". No ParamName is set on this exception.
            return new ArgumentException(string.Format(CultureInfo.CurrentCulture, "{0}: {1}", GetCompleteErrorDescription(GetResourceString("xArraySizeMismatch")), parameterNames));
        }

        /// <summary>
        /// This method is used to initialize the ArgumentException.
        /// </summary>
        /// <param name="paramName">
        /// Represents the name of the parameter.
        /// </param>
        internal static Exception InvalidSelectorStringException(string paramName)
        {
            return new ArgumentException(GetCompleteErrorDescription(GetResourceString("xInvalidSelectorString")), paramName);
        }

        /// <summary>
        /// This method is used to initialize the ArgumentException.
        /// </summary>
        /// <param name="paramName">
        /// Represents the name of the parameter.
        /// </param>
        internal static Exception EmptySignal(string paramName)
        {
            return new ArgumentException(GetCompleteErrorDescription(GetResourceString("xEmptySignalName")), paramName);
        }
        #endregion
    }
}
