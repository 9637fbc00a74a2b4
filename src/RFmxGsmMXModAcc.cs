/*
 * Exposes modulation-accuracy settings on an RFmxGsmMX session through small wrapper objects that
 * all share that session. RFmxGsmMXModAcc builds one configuration object and one results object
 * from the same session and hands them out unchanged. Each configuration method follows the same
 * steps. It takes the read side of the session's function lock and passes the caller's selector
 * string and the session's signal configuration name through RFmxGsmMXParameterCheck. It then
 * forwards the returned selector either to Session.Impl or to Session.Properties under a fixed
 * property id. Finally it releases the lock in a finally block and returns the integer status.
 */
using System;

namespace NationalInstruments.RFmx.GsmMX
{
	/// <summary>
	/// Hidden from editor member lists, so callers see only the concrete sub-objects; it gives each
	/// of them internal access to the owning session.
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]	
	public abstract class RFmxGsmMXSubObject
	{
		/// <summary>
		/// Assigned once by the constructor and never changed; no null check is made, so a null
		/// session only fails when Session is first used.
		/// </summary>
		RFmxGsmMX _session = null;
		internal RFmxGsmMX Session
		{
			get { return _session; }
		}
		/// <summary>
		/// Internal, so only this assembly can create sub-objects and tie them to a session.
		/// </summary>
		internal RFmxGsmMXSubObject(RFmxGsmMX session)
		{
			_session = session;
		}
	}

	public sealed class RFmxGsmMXModAcc : RFmxGsmMXSubObject
	{
		/// <summary>
		/// Both are created once in the constructor from the same session, so every read of
		/// Configuration or Results returns the same instance.
		/// </summary>
		RFmxGsmMXModAccConfiguration _config;
		RFmxGsmMXModAccResults _results;

		internal RFmxGsmMXModAcc(RFmxGsmMX session) : base(session)
		{
			_config = new RFmxGsmMXModAccConfiguration(session);
			_results = new RFmxGsmMXModAccResults(session);
		}

		public RFmxGsmMXModAccConfiguration Configuration
		{
			get { return _config; }
		}

		public RFmxGsmMXModAccResults Results
		{
			get { return _results; }
		}
	}

	public sealed class RFmxGsmMXModAccConfiguration : RFmxGsmMXSubObject
	{
	    internal RFmxGsmMXModAccConfiguration(RFmxGsmMX session) : base(session)
		{
		}
		/// <summary>
		/// Sends the enable flag, as its integer value, and the count to the implementation in a
		/// single call rather than through two property writes.
		/// </summary>
		public int ConfigureAveraging (string selectorString,RFmxGsmMXModAccAveragingEnabled averagingEnabled,int averagingCount)
		{
			int rfmxStatus = 0;
			try
			{
				// Entered inside the try so the finally block releases the lock even when
				// validation or the implementation call throws.
				Session.SessionFunctionLock.EnterReadLock();

				// The selector is checked and rewritten while the lock is held, and only the
				// returned string is passed on; the caller's string is not used after this.
				string updatedSelectorString = NationalInstruments.RFmx.GsmMX.Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

				rfmxStatus = Session.Impl.ModAccConfigureAveraging(updatedSelectorString, (int)averagingEnabled , averagingCount);
			}
			finally
			{
				Session.SessionFunctionLock.ExitReadLock();
			}
			// The status from the underlying call is returned as-is; nothing here inspects it or
			// turns a nonzero value into an exception.
			return rfmxStatus;
		} 
		/// <summary>
		/// Writes the droop-compensation flag through a dedicated implementation call rather than
		/// through Session.Properties.
		/// </summary>
		public int ConfigureDroopCompensationEnabled (string selectorString,RFmxGsmMXModAccDroopCompensationEnabled droopCompensationEnabled)
		{
			int rfmxStatus = 0;
			try
			{
				Session.SessionFunctionLock.EnterReadLock();

				string updatedSelectorString = NationalInstruments.RFmx.GsmMX.Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

				rfmxStatus = Session.Impl.ModAccConfigureDroopCompensationEnabled(updatedSelectorString, (int)droopCompensationEnabled);
			}
			finally
			{
				Session.SessionFunctionLock.ExitReadLock();
			}
			return rfmxStatus;
		}
		/// <summary>
		/// Reads the property as a raw int and casts it to the enum, so any integer the session
		/// returns becomes the out value, even one with no named member.
		/// </summary>
		public int GetAveragingEnabled (string selectorString,out RFmxGsmMXModAccAveragingEnabled value)
		{
			int rfmxStatus = 0;
			try
			{
				Session.SessionFunctionLock.EnterReadLock();

				string updatedSelectorString = NationalInstruments.RFmx.GsmMX.Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

				int valueRaw;
				rfmxStatus = Session.Properties.GetInt(RFmxGsmMXPropertyId.ModAccAveragingEnabled, updatedSelectorString,out valueRaw);

				value = (RFmxGsmMXModAccAveragingEnabled)valueRaw;
			}
			finally
			{
				Session.SessionFunctionLock.ExitReadLock();
			}
			return rfmxStatus;
		} 
		/// <summary>
		/// Setters take the same read side of the lock as getters, so a get and a set on this
		/// object do not exclude each other here.
		/// </summary>
		public int SetAveragingEnabled (string selectorString,RFmxGsmMXModAccAveragingEnabled value)
		{
			int rfmxStatus = 0;
			try
			{
				Session.SessionFunctionLock.EnterReadLock();

				string updatedSelectorString = NationalInstruments.RFmx.GsmMX.Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

				// The enum is written as its underlying integer, the same representation the
				// getter casts back from.
				rfmxStatus = Session.Properties.SetInt(RFmxGsmMXPropertyId.ModAccAveragingEnabled, updatedSelectorString, (int)value);
			}
			finally
			{
				Session.SessionFunctionLock.ExitReadLock();
			}
			return rfmxStatus;	
		}
		/// <summary>
		/// The integer is read straight into the out parameter with no conversion.
		/// </summary>
		public int GetAveragingCount (string selectorString,out Int32 value)
		{
			int rfmxStatus = 0;
			try
			{
				Session.SessionFunctionLock.EnterReadLock();

				string updatedSelectorString = NationalInstruments.RFmx.GsmMX.Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

				rfmxStatus = Session.Properties.GetInt(RFmxGsmMXPropertyId.ModAccAveragingCount, updatedSelectorString, out value);
			}
			finally
			{
				Session.SessionFunctionLock.ExitReadLock();
			}
			return rfmxStatus;
		}
		/// <summary>
		/// The count is forwarded unchanged; any range check, for example against zero or negative
		/// counts, happens below this layer if at all.
		/// </summary>
		public int SetAveragingCount (string selectorString,Int32 value)
		{
			int rfmxStatus = 0;
			try
			{
				Session.SessionFunctionLock.EnterReadLock();

				string updatedSelectorString = NationalInstruments.RFmx.GsmMX.Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

				rfmxStatus = Session.Properties.SetInt(RFmxGsmMXPropertyId.ModAccAveragingCount, updatedSelectorString, value);
			}
			finally
			{
				Session.SessionFunctionLock.ExitReadLock();
			}
			return rfmxStatus;	
		}
		/// <summary>
		/// Boolean properties go through GetBool and SetBool instead of the int accessors used for
		/// the enum-backed settings.
		/// </summary>
		public int GetMeasurementEnabled (string selectorString,out bool value)
		{
			int rfmxStatus = 0;
			try
			{
				Session.SessionFunctionLock.EnterReadLock();

				string updatedSelectorString = NationalInstruments.RFmx.GsmMX.Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

				rfmxStatus = Session.Properties.GetBool(RFmxGsmMXPropertyId.ModAccMeasurementEnabled, updatedSelectorString,out value);
			}
			finally
			{
				Session.SessionFunctionLock.ExitReadLock();
			}
			return rfmxStatus;
		} 
		public int SetMeasurementEnabled (string selectorString,bool value)
		{
			int rfmxStatus = 0;
			try
			{
				Session.SessionFunctionLock.EnterReadLock();

				string updatedSelectorString = NationalInstruments.RFmx.GsmMX.Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

				rfmxStatus = Session.Properties.SetBool(RFmxGsmMXPropertyId.ModAccMeasurementEnabled, updatedSelectorString, value);
			}
			finally
			{
				Session.SessionFunctionLock.ExitReadLock();
			}
			return rfmxStatus;	
		}
		/// <summary>
		/// Reads the same property that ConfigureDroopCompensationEnabled writes, using the same
		/// raw-int-then-cast steps as GetAveragingEnabled.
		/// </summary>
		public int GetDroopCompensationEnabled (string selectorString,out RFmxGsmMXModAccDroopCompensationEnabled value)
		{
			int rfmxStatus = 0;
			try
			{
				Session.SessionFunctionLock.EnterReadLock();

				string updatedSelectorString = NationalInstruments.RFmx.GsmMX.Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

				int valueRaw;
				rfmxStatus = Session.Properties.GetInt(RFmxGsmMXPropertyId.ModAccDroopCompensationEnabled, updatedSelectorString,out valueRaw);

				value = (RFmxGsmMXModAccDroopCompensationEnabled)valueRaw;
			}
			finally
			{
				Session.SessionFunctionLock.ExitReadLock();
			}
			return rfmxStatus;
		} 
		public int SetDroopCompensationEnabled (string selectorString,RFmxGsmMXModAccDroopCompensationEnabled value)
		{
			int rfmxStatus = 0;
			try
			{
				Session.SessionFunctionLock.EnterReadLock();

				string updatedSelectorString = NationalInstruments.RFmx.GsmMX.Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

				rfmxStatus = Session.Properties.SetInt(RFmxGsmMXPropertyId.ModAccDroopCompensationEnabled, updatedSelectorString, (int)value);
			}
			finally
			{
				Session.SessionFunctionLock.ExitReadLock();
			}
			return rfmxStatus;	
		}
		/// <summary>
		/// Thread count is a plain integer property read and written under the same property id by
		/// this getter and the following setter.
		/// </summary>
		public int GetNumberOfAnalysisThreads (string selectorString,out Int32 value)
		{
			int rfmxStatus = 0;
			try
			{
				Session.SessionFunctionLock.EnterReadLock();

				string updatedSelectorString = NationalInstruments.RFmx.GsmMX.Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

				rfmxStatus = Session.Properties.GetInt(RFmxGsmMXPropertyId.ModAccNumberOfAnalysisThreads, updatedSelectorString, out value);
			}
			finally
			{
				Session.SessionFunctionLock.ExitReadLock();
			}
			return rfmxStatus;
		}
		/// <summary>
		/// The value is passed through as given, with no bounds check in this method.
		/// </summary>
		public int SetNumberOfAnalysisThreads (string selectorString,Int32 value)
		{
			int rfmxStatus = 0;
			try
			{
				Session.SessionFunctionLock.EnterReadLock();

				string updatedSelectorString = NationalInstruments.RFmx.GsmMX.Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

				rfmxStatus = Session.Properties.SetInt(RFmxGsmMXPropertyId.ModAccNumberOfAnalysisThreads, updatedSelectorString, value);
			}
			finally
			{
				Session.SessionFunctionLock.ExitReadLock();
			}
			return rfmxStatus;	
		}
		/// <summary>
		/// Reads the boolean that SetAllTracesEnabled below writes, under the same property id.
		/// </summary>
		public int GetAllTracesEnabled (string selectorString,out bool value)
		{
			int rfmxStatus = 0;
			try
			{
				Session.SessionFunctionLock.EnterReadLock();

				string updatedSelectorString = NationalInstruments.RFmx.GsmMX.Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

				rfmxStatus = Session.Properties.GetBool(RFmxGsmMXPropertyId.ModAccAllTracesEnabled, updatedSelectorString,out value);
			}
			finally
			{
				Session.SessionFunctionLock.ExitReadLock();
			}
			return rfmxStatus;
		} 
		public int SetAllTracesEnabled (string selectorString,bool value)
		{
			int rfmxStatus = 0;
			try
			{
				Session.SessionFunctionLock.EnterReadLock();

				string updatedSelectorString = NationalInstruments.RFmx.GsmMX.Internal.RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, Session.SignalConfigurationName);

				rfmxStatus = Session.Properties.SetBool(RFmxGsmMXPropertyId.ModAccAllTracesEnabled, updatedSelectorString, value);
			}
			finally
			{
				Session.SessionFunctionLock.ExitReadLock();
			}
			return rfmxStatus;	
		}
	}
}
