namespace NationalInstruments.RFmx.GsmMX
{
    /// <summary>
    /// Exposes the configuration and results methods of the PVT measurement.
    /// </summary>
    public sealed class RFmxGsmMXPvt : RFmxGsmMXSubObject
    {
        private RFmxGsmMXPvtConfiguration _config;
        private RFmxGsmMXPvtResults _results;

        /// <summary>
        /// Both children are built once, here, on the same session. Configuration and Results
        /// therefore return the same instances for this object's lifetime.
        /// </summary>
        internal RFmxGsmMXPvt(RFmxGsmMX session) : base(session)
        {
            _config = new RFmxGsmMXPvtConfiguration(session);
            _results = new RFmxGsmMXPvtResults(session);
        }

        #region Public Properties

        /// <summary>
        ///Exposes the pvt configuration methods.
        /// </summary>
        public RFmxGsmMXPvtConfiguration Configuration
        {
            get { return _config; }
        }

        /// <summary>
        /// Exposes the pvt results methods.
        /// </summary>
        public RFmxGsmMXPvtResults Results
        {
            get { return _results; }
        }
        #endregion
    }
}
