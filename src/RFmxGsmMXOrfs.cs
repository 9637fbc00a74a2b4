/*
 * Groups the ORFS configuration and results of one GSM signal. Both are built once from the same
 * session in the constructor, and the two properties hand back those same instances every time.
 */
namespace NationalInstruments.RFmx.GsmMX
{
    public sealed class RFmxGsmMXOrfs : RFmxGsmMXSubObject
    {
        private RFmxGsmMXOrfsConfiguration _config;
        private RFmxGsmMXOrfsResults _results;

        internal RFmxGsmMXOrfs(RFmxGsmMX session) : base(session)
        {
            _config = new RFmxGsmMXOrfsConfiguration(session);
            _results = new RFmxGsmMXOrfsResults(session);
        }

        public RFmxGsmMXOrfsConfiguration Configuration
        {
            get
            {
                return _config;
            }
        }

        public RFmxGsmMXOrfsResults Results
        {
            get
            {
                return _results;
            }
        }
    }
}
