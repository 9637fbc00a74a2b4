/*
 * Finds or creates the GSM signal configuration of an instrument session, so that one name maps to
 * one RFmxGsmMX object per session. The public overloads all lead into Init. Under the session's
 * signal lock, Init folds the user-visible default name onto the internal default name and looks
 * the signal up by type and by name, ignoring case. It then either builds and registers a new
 * object, or reuses the registered one and creates its driver-side configuration again. Removal
 * takes the same lock, so a lookup here and a removal here never interleave.
 */
using System;
using System.Linq;
using NationalInstruments;
using NationalInstruments.RFmx.InstrMX;

namespace NationalInstruments.RFmx.GsmMX.Internal
{
    static internal class RFmxGsmMXSignalConfiguration
    {
        internal static RFmxGsmMX GetGsmSignalConfiguration(RFmxInstrMX instrSession)
        {
            return Init(instrSession, RFmxGsmMX.DefaultSignalName, false);
        }

        internal static RFmxGsmMX GetGsmSignalConfiguration(RFmxInstrMX instrSession, string signalName)
        {
            return GetGsmSignalConfiguration(instrSession, signalName, false);
        }

        internal static RFmxGsmMX GetGsmSignalConfiguration(RFmxInstrMX instrSession, string signalName, bool cloning)
        {
            return Init(instrSession, signalName, cloning);

        }

        private static RFmxGsmMX Init(RFmxInstrMX instrSession, string signalName, bool cloning)
        {
            lock (instrSession.SignalLock)
            {
                // Both spellings of the default name end up as the same registry key, so asking
                // for the user-visible name returns the object that was created for the internal
                // default.
                if (signalName.Equals(RFmxGsmMX.DefaultSignalNameUserVisible, StringComparison.OrdinalIgnoreCase))
                {
                    signalName = RFmxGsmMX.DefaultSignalName;
                }

                // If this signal already exists, return that one.
                RFmxGsmMX result = null;
                ISignalConfiguration PreexistingResult = instrSession.FindSignal(typeof(RFmxGsmMX), signalName);
                if (PreexistingResult == null)
                {
                    // The cloning flag reaches only a newly built object; a reused object stays as
                    // it was first made.
                    result = new RFmxGsmMX(instrSession, signalName, cloning);
                    instrSession.AddSignal(result);
                }
                else
                {
                    result = PreexistingResult as RFmxGsmMX;

                    //If the signal was originally instantiated as a default.
                    if (result.SignalConfigurationName.Equals(RFmxGsmMX.DefaultSignalName, StringComparison.OrdinalIgnoreCase))
                    {
                        // A reused default signal has its driver configuration created again under
                        // the user-visible name, through the instrument session. A reused named
                        // signal asks its own Impl to create one under its name.
                        instrSession.Impl.CreateDefaultSignalConfiguration(RFmxGsmMX.DefaultSignalNameUserVisible, (int)Math.Log(8d, 2d) + 1);
                    }
                    else
                    {
                        result.Impl.CreateSignalConfiguration(signalName);
                    }

                }
                return result;
            }
        }

        /// <summary>
        /// This only drops the object from the session's registry, so a later Init with the same
        /// name builds a new object.
        /// </summary>
        internal static void RemoveSignalConfiguration(RFmxInstrMX instrSession, RFmxGsmMX signalConfiguration)
        {
            lock (instrSession.SignalLock)
            {
                instrSession.RemoveSignal(signalConfiguration);
            }
        }
    }
}
