/*
 * Reads and writes typed GSM properties on a session through Session.Impl. Each overload taking
 * RFmxGsmMXPropertyId casts the id to int and calls the overload taking an int, which calls the
 * attribute accessor for that value type. Every method returns the int status from that accessor,
 * and getters hand back the value through their out parameter. Selector strings are passed along
 * unchanged, and the class holds no state of its own beyond the session given to its base.
 */
namespace NationalInstruments.RFmx.GsmMX.Internal
{
    using NationalInstruments;
    using NationalInstruments.RFmx.InstrMX;

    /// <summary>
    /// Represents the Internal API for RFmxGsmMX.
    /// </summary>
    internal sealed class RFmxGsmMXProperties : RFmxGsmMXSubObject
    {
        #region Constructor(s)
        #region RFmxGsmMXProperties(RFmxGsmMX)

        /// <summary>
        /// This constructor is used to initialize RFmxGsmMXProperties
        /// </summary>
        /// <param name="session">Represents the Session</param>
        public RFmxGsmMXProperties(RFmxGsmMX session)
            : base(session)
        {
        }

        #endregion
        #endregion

        #region Instance Method(s)

        #region PropertyGetter

        /// <summary>
        /// The enum is cast to its underlying int, so an id whose value is N reaches attribute N;
        /// the call goes to the int overload below, not back to this one.
        /// </summary>
        internal int GetInt(RFmxGsmMXPropertyId propertyId, string selectorString, out int value) => GetInt((int)propertyId, selectorString, out value);

        internal int GetDouble(RFmxGsmMXPropertyId propertyId, string selectorString, out double value) => GetDouble((int)propertyId, selectorString, out value);

        internal int GetBool(RFmxGsmMXPropertyId propertyId, string selectorString, out bool value) => GetBool((int)propertyId, selectorString, out value);

        internal int GetString(RFmxGsmMXPropertyId propertyId, string selectorString, out string value) => GetString((int)propertyId, selectorString, out value);
        /// <summary>
        /// A float property needs GetSingle rather than GetDouble, because the two go to different
        /// session accessors.
        /// </summary>
        internal int GetSingle(RFmxGsmMXPropertyId propertyId, string selectorString, out float value) => GetSingle((int)propertyId, selectorString, out value);

        #endregion

        #region PropertySetter

        internal int SetInt(RFmxGsmMXPropertyId propertyId, string selectorString, int value) => SetInt((int)propertyId, selectorString, value);

        internal int SetDouble(RFmxGsmMXPropertyId propertyId, string selectorString, double value) => SetDouble((int)propertyId, selectorString, value);

        internal int SetBool(RFmxGsmMXPropertyId propertyId, string selectorString, bool value) => SetBool((int)propertyId, selectorString, value);

        internal int SetString(RFmxGsmMXPropertyId propertyId, string selectorString, string value) => SetString((int)propertyId, selectorString, value);

        internal int SetSingle(RFmxGsmMXPropertyId propertyId, string selectorString, float value) => SetSingle((int)propertyId, selectorString, value);

        #endregion

        #region ProperyGetter-Setter
        /// <summary>
        /// The argument order changes here: the session accessor takes selectorString first and
        /// propertyId second. Its return value is passed straight back as this method's status.
        /// </summary>
        internal int GetInt(int propertyId, string selectorString, out int value) => Session.Impl.GetAttributeI32(selectorString, propertyId, out value);

        internal int GetDouble(int propertyId, string selectorString, out double value) => Session.Impl.GetAttributeF64(selectorString, propertyId, out value);

        internal int GetBool(int propertyId, string selectorString, out bool value) => Session.Impl.GetAttributeBool(selectorString, propertyId, out value);

        internal int GetString(int propertyId, string selectorString, out string value) => Session.Impl.GetAttributeString(selectorString, propertyId, out value);
        /// <summary>
        /// Single goes to the 32-bit float accessor, while double uses the F64 accessor above.
        /// </summary>
        internal int GetSingle(int propertyId, string selectorString, out float value) => Session.Impl.GetAttributeSingle(selectorString, propertyId, out value);
        /// <summary>
        /// The setters mirror the getters: the selector goes before the property id, and the value
        /// and status pass through as they are.
        /// </summary>
        internal int SetInt(int propertyId, string selectorString, int value) => Session.Impl.SetAttributeI32(selectorString, propertyId, value);

        internal int SetDouble(int propertyId, string selectorString, double value) => Session.Impl.SetAttributeF64(selectorString, propertyId, value);

        internal int SetBool(int propertyId, string selectorString, bool value) => Session.Impl.SetAttributeBool(selectorString, propertyId, value);

        internal int SetString(int propertyId, string selectorString, string value) => Session.Impl.SetAttributeString(selectorString, propertyId, value);
        /// <summary>
        /// SetSingle writes through the 32-bit float accessor, matching GetSingle.
        /// </summary>
        internal int SetSingle(int propertyId, string selectorString, float value) => Session.Impl.SetAttributeSingle(selectorString, propertyId, value);

        #endregion

        #endregion
    }

}   // End of Namespace NationalInstruments.RFmx.GsmMX.Internal
