using System;
using System.Threading;
using System.Linq;
using System.Text;
using System.ComponentModel;
using NationalInstruments;
using NationalInstruments.RFmx.InstrMX;
using NationalInstruments.RFmx.GsmMX.Internal;
namespace NationalInstruments.RFmx.GsmMX
{
    /// <summary>
    /// Defines methods and properties for configuring and initiating Gsm measurements.
    /// </summary>
    public sealed class RFmxGsmMX : NationalInstruments.RFmx.InstrMX.ISignalConfiguration, System.IDisposable
    {
        /// <summary>
        /// Dispose compares the signal name against this value to choose between a managed-side
        /// release only and a driver-side delete followed by release.
        /// </summary>
        internal static String DefaultSignalName = string.Empty;
        
        internal static string DefaultSignalNameUserVisible = "default@GSM";
        
        /// <summary>
        /// This is assigned once in the constructor and never reassigned in this class, so reading
        /// it without the lock always gives the same name. Every selector string is checked against
        /// it before reaching the driver.
        /// </summary>
        private string _signalConfigurationName;
        
        /// <summary>
        /// This is set once in the constructor and released in Dispose(bool). Callers outside
        /// disposal reach it through Impl so that they get the disposed check.
        /// </summary>
        private NationalInstruments.RFmx.GsmMX.Internal.RFmxGsmMXImpl _impl;
        
        private NationalInstruments.RFmx.GsmMX.Internal.RFmxGsmMXProperties _properties;
        
        /// <summary>
        /// This is written only inside Dispose(bool) while the write lock is held. Reads outside
        /// the lock, in Dispose() and IsDisposed, may see an older false, which is why the flag is
        /// checked again under the write lock before anything is deleted or disposed.
        /// </summary>
        private bool _isDisposed;
        
        /// <summary>
        /// Every public configure, get, set, fetch-status and analyze call holds the read lock, so
        /// any number of them can run at the same time on different threads. Only deletion and
        /// disposal take the write lock. The write lock waits until every call in flight has left
        /// its read lock, and it keeps new calls out until the object is marked disposed.
        /// </summary>
        private System.Threading.ReaderWriterLockSlim _sessionFunctionLock;
        
        private NationalInstruments.RFmx.GsmMX.RFmxGsmMXModAcc _modAcc;
        
        private NationalInstruments.RFmx.GsmMX.RFmxGsmMXOrfs _orfs;
        
        private NationalInstruments.RFmx.GsmMX.RFmxGsmMXPvt _pvt;
        
        private NationalInstruments.RFmx.InstrMX.RFmxInstrMX _instrSession;
        
        /// <summary>
        /// Contains RFmxInstrMX - RFmxGsmMX Constructor
        /// </summary>
        /// <param name="instrSession">Contains _instrSession to pass to internal RFmxGsmMXImpl constructor</param>
        /// <param name="signalConfigurationName">name of the signal configuration</param>
        /// <param name="cloning">Indicates if the signal configuration is created as a clone</param>
		internal RFmxGsmMX (RFmxInstrMX instrSession, string signalConfigurationName, bool cloning)
        {
            // The session and name are stored before the impl is built, so this instance already
            // carries both when it is handed to the RFmxGsmMXImpl constructor.
            _instrSession = instrSession;
            _signalConfigurationName = signalConfigurationName;
            // The impl is constructed before the lock and the property and measurement objects
            // exist. Nothing reached from the RFmxGsmMXImpl constructor may call this instance's
            // public methods: SessionFunctionLock is still null at that point, and EnterReadLock
            // would fail with a NullReferenceException.
            _impl = new RFmxGsmMXImpl (this, instrSession, signalConfigurationName, cloning);
            
            // This has to run after the impl exists and before the constructor returns. Every
            // public method relies on SessionFunctionLock and Properties being set.
            InitializeAttributes();
		}		

        /// <summary>
        /// Initializes class specific attributes
        /// </summary>
        private void InitializeAttributes ()
        {
            // Recursion support is required, not optional. DeleteSignalConfiguration holds the
            // write lock while it calls DisposeAndSuppressFinalize, and Dispose(bool) then enters
            // the write lock a second time on the same thread. Without SupportsRecursion that
            // nested EnterWriteLock throws LockRecursionException. ReaderWriterLockSlim never lets
            // a thread that holds only the read lock take the write lock, even with this policy.
            // So Dispose and DeleteSignalConfiguration must not be reached from inside one of this
            // class's public methods on the same thread, or they throw instead of deleting.
            _sessionFunctionLock = new System.Threading.ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

            // Properties must exist before any Get or Set method runs, because all of them go
            // through it and never through the impl directly.
            _properties = new RFmxGsmMXProperties(this);
            // The measurement objects are created once with a reference to this instance. The
            // ModAcc, Orfs and Pvt properties always hand back these same objects.
            _modAcc = new RFmxGsmMXModAcc(this);
            _orfs = new RFmxGsmMXOrfs(this);
            _pvt = new RFmxGsmMXPvt(this);
        }
        

        /// <summary>
		/// Gets the RFmxGsmMX Impl reference
		/// </summary>
        internal RFmxGsmMXImpl Impl
        {
            get
            {
                // Once _isDisposed is set, this throws the disposed-object exception. Public
                // methods read Impl inside their try blocks, so the exception leaves through the
                // finally and the read lock is still released. Any method that must fail on a
                // disposed object needs to reach the impl through this getter and not through
                // _impl.
                ThrowIfDisposed ();
                return _impl;
            }
        }
        

        /// <summary>
		/// Gets the RFmxGsmMX properties
		/// </summary>
        internal RFmxGsmMXProperties Properties
        {
            get
            {
                return _properties;
            }
        }
        

        /// <summary>
        /// Gets the name of the RFmxGsmMX signal
        /// </summary>
        public string SignalConfigurationName 
        { 
            get 
            { 
                // No lock is needed because the field is never reassigned after construction.
                return _signalConfigurationName; 
            } 
        }
        
        /// <summary>
        /// Gets the signal configuration type 
        /// </summary>
        public System.Type SignalConfigurationType 
        { 
            get 
            { 
                // This always returns this class, whether the instance was created directly or
                // through CloneSignalConfiguration.
                return typeof(RFmxGsmMX); 
            } 
        }

        /// <summary>
        /// Gets the reader-writer lock object used to synchronize multithreaded access to the RFmx object when invoking public methods.
        /// </summary>
        /// <remarks>
        /// Use this property to access the lock object only when writing custom multithreading code in your application.
        /// Calling any RFmx public method handles the locking internally.
        /// </remarks>
        internal System.Threading.ReaderWriterLockSlim SessionFunctionLock 
        { 
            get 
            { 
                // This is the same lock object for the whole lifetime of the instance.
                // Dispose(bool) does not dispose it, so public methods called after disposal can
                // still enter and leave it before failing on the disposed check.
                return _sessionFunctionLock;
            } 
        }
        

        /// <summary>
		/// Returns RFmxGsmMXModAcc Object	
		/// </summary>
		public RFmxGsmMXModAcc ModAcc
		{
			get
			{
				return _modAcc;
			}
		}
		

        /// <summary>
		/// Returns RFmxGsmMXOrfs Object	
		/// </summary>
		public RFmxGsmMXOrfs Orfs
		{
			get
			{
				return _orfs;
			}
		}
		

        /// <summary>
		/// Returns RFmxGsmMXPvt Object	
		/// </summary>
		public RFmxGsmMXPvt Pvt
		{
			get
			{
				return _pvt;
			}
		}
		

        /// <summary>
        /// <para>Configures the digital edge trigger.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="digitalEdgeTriggerSource">Indicates the source terminal for the Digital Edge Trigger.</param>
        /// <param name="digitalEdgeTriggerEdge">Specifies the active edge for the trigger.</param>
        /// <param name="triggerDelay">Specifies the trigger delay time.</param>
        /// <param name="enableTrigger">Specifies whether to enable the trigger</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int ConfigureDigitalEdgeTrigger(string selectorString,string digitalEdgeTriggerSource,RFmxGsmMXDigitalEdgeTriggerEdge digitalEdgeTriggerEdge,double triggerDelay,bool enableTrigger)
        {
            try
            {
                // The read lock does not serialize callers: parallel configure calls are allowed.
                // It exists so that deletion or disposal cannot release the impl in the middle of
                // this call. Everything after it, including the validation that can throw, is
                // covered by the finally below.
                SessionFunctionLock.EnterReadLock();
                // Only the string returned by ValidateAndUpdateSelectorString reaches the driver,
                // never the caller's raw selector. If validation throws, nothing has been sent to
                // the driver yet.
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // A null source throws here before the driver call. This check runs after the
                // selector check, so a bad selector is reported first.
                RFmxGsmMXParameterCheck.ValidateNotNull(digitalEdgeTriggerSource, "digitalEdgeTriggerSource");
                // Each enum is cast to its underlying int because the impl takes raw driver
                // values. The cast keeps the numeric value, so renumbering a member of
                // RFmxGsmMXDigitalEdgeTriggerEdge changes what the driver receives.
                return Impl.ConfigureDigitalEdgeTrigger(convertedSelectorString,digitalEdgeTriggerSource,(int) digitalEdgeTriggerEdge,triggerDelay,enableTrigger);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Configures the IQ power edge trigger.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="iqPowerEdgeTriggerSource">Specifies the source terminal for the IQ power edge trigger.</param>
        /// <param name="iqPowerEdgeTriggerSlope">Specifies the rising or falling edge of the trigger.</param>
        /// <param name="iqPowerEdgeTriggerLevel">Specifies the minimum power required to detect the IQ power edge.</param>
        /// <param name="triggerDelay">Specifies the trigger delay.</param>
        /// <param name="minimumQuietTimeMode">Specifies if the minimum quiet time should be auto calculated or user configured for IQ power edge trigger.</param>
        /// <param name="minimumQuietTimeDuration">Specifies the minimum duration between the end of the last acquisition and the occurrence of the trigger.</param>
        /// <param name="iqPowerEdgeTriggerLevelType">Specifies whether the trigger level is relative to the reference level.</param>
        /// <param name="enableTrigger">Specifies whether to enable the trigger.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int ConfigureIQPowerEdgeTrigger(string selectorString,string iqPowerEdgeTriggerSource,RFmxGsmMXIQPowerEdgeTriggerSlope iqPowerEdgeTriggerSlope,double iqPowerEdgeTriggerLevel,double triggerDelay,RFmxGsmMXTriggerMinimumQuietTimeMode minimumQuietTimeMode,double minimumQuietTimeDuration,RFmxGsmMXIQPowerEdgeTriggerLevelType iqPowerEdgeTriggerLevelType,bool enableTrigger)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // A null source throws before any of the trigger settings are sent. The three
                // enums below are cast to int, so their member numbers are what the driver sees.
                RFmxGsmMXParameterCheck.ValidateNotNull(iqPowerEdgeTriggerSource, "iqPowerEdgeTriggerSource");
                // All nine values go to the impl in a single call, so the slope, level, delay,
                // quiet-time mode and duration, and level type are applied together rather than
                // one property at a time.
                return Impl.ConfigureIQPowerEdgeTrigger(convertedSelectorString,iqPowerEdgeTriggerSource,(int) iqPowerEdgeTriggerSlope,iqPowerEdgeTriggerLevel,triggerDelay,(int) minimumQuietTimeMode,minimumQuietTimeDuration,(int) iqPowerEdgeTriggerLevelType,enableTrigger);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Configures the software edge trigger.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="triggerDelay">Specifies the trigger delay.</param>
        /// <param name="enableTrigger">Specifies whether to enable the trigger.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int ConfigureSoftwareEdgeTrigger(string selectorString,double triggerDelay,bool enableTrigger)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // Only a delay and an enable flag are passed. The software trigger itself is sent
                // later by SendSoftwareEdgeTrigger.
                return Impl.ConfigureSoftwareEdgeTrigger(convertedSelectorString,triggerDelay,enableTrigger);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Configures the common RFmxGsmMX properties, such as the center frequency, reference level,  external attenuation, and reference level headroom.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="centerFrequency">Specifies the center frequency in Hz.</param>
        /// <param name="referenceLevel">Specifies the expected maximum power of the signal being measured in dBm.</param>
        /// <param name="externalAttenuation">Specifies the attenuation of the external cabling and accessories connected to the port.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int ConfigureRF(string selectorString,double centerFrequency,double referenceLevel,double externalAttenuation)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The center frequency, reference level and external attenuation are handed over
                // in one call. No range or unit check happens on this side.
                return Impl.ConfigureRF(convertedSelectorString,centerFrequency,referenceLevel,externalAttenuation);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Configures the reference level and reference level headroom.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="referenceLevel">Specifies the reference level to configure the input attenuator of the RF port.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int ConfigureReferenceLevel(string selectorString,double referenceLevel)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                return Impl.ConfigureReferenceLevel(convertedSelectorString,referenceLevel);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Configures the external attenuation	.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="externalAttenuation">Specifies the attenuation of the external cabling and accessories connected to the port.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int ConfigureExternalAttenuation(string selectorString,double externalAttenuation)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                return Impl.ConfigureExternalAttenuation(convertedSelectorString,externalAttenuation);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Configures the center frequency, IQ power edge trigger and the PVT measurements.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="centerFrequency">Specifies the center frequency in Hz.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int ConfigureFrequency(string selectorString,double centerFrequency)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The frequency reaches the impl unchanged. No ARFCN, band or link direction is
                // involved in this call, unlike ConfigureFrequencyArfcn.
                return Impl.ConfigureFrequency(convertedSelectorString,centerFrequency);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Configures the number of timeslots in an acquired waveform. You must set  linkDirection to Downlink, band to PCS1900, and burstSynchronizationType to NB to configure timeslotNumber to a value greater than 1.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="numberOfTimeSlots">Specifies the number of timeslots in a waveform.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int ConfigureNumberOfTimeslots(string selectorString,int numberOfTimeSlots)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The count is passed as given. The conditions in the summary for values above 1
                // are not checked here, so a rejected count comes back only through the return
                // code.
                return Impl.ConfigureNumberOfTimeslots(convertedSelectorString,numberOfTimeSlots);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Configures  whether to enable auto training sequence code (TSC) detection.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="autoTscDetectionEnabled">Specifies whether to enable auto TSC detection.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int ConfigureAutoTscDetectionEnabled(string selectorString,RFmxGsmMXAutoTscDetectionEnabled autoTscDetectionEnabled)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // RFmxGsmMXAutoTscDetectionEnabled is cast to its numeric value; the driver
                // receives that number, not a bool.
                return Impl.ConfigureAutoTscDetectionEnabled(convertedSelectorString,(int) autoTscDetectionEnabled);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Configures the signal type properties.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="modulationType">Specifies  the modulation scheme of the active slot.</param>
        /// <param name="burstType">Specifies  the burst type of the active slot.</param>
        /// <param name="hbFilterWidth">Specifies the value of multiplier M for the high band measurement filter.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int ConfigureSignalType(string selectorString,RFmxGsmMXModulationType modulationType,RFmxGsmMXBurstType burstType,RFmxGsmMXHBFilterWidth hbFilterWidth)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // Three enums are cast to int in a single call, so the modulation, burst type and
                // filter width are configured together.
                return Impl.ConfigureSignalType(convertedSelectorString,(int) modulationType,(int) burstType,(int) hbFilterWidth);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Configures  	the training sequence code (TSC) of the active slot.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="tsc">Specifies the TSC of the active slot.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int ConfigureTsc(string selectorString,RFmxGsmMXTsc tsc)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The TSC travels as the numeric value of the RFmxGsmMXTsc member.
                return Impl.ConfigureTsc(convertedSelectorString,(int) tsc);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Configures the GSM band.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="band">Specifies the GSM band.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int ConfigureBand(string selectorString,RFmxGsmMXBand band)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The band travels as the numeric value of the RFmxGsmMXBand member.
                return Impl.ConfigureBand(convertedSelectorString,(int) band);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Configures the burst synchronization type.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="burstSynchronizationType">Specifies the burst synchronization type.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int ConfigureBurstSynchronizationType(string selectorString,RFmxGsmMXBurstSynchronizationType burstSynchronizationType)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The synchronization type travels as the numeric value of the
                // RFmxGsmMXBurstSynchronizationType member.
                return Impl.ConfigureBurstSynchronizationType(convertedSelectorString,(int) burstSynchronizationType);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Configures the link direction.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="linkDirection">Specifies the link direction.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int ConfigureLinkDirection(string selectorString,RFmxGsmMXLinkDirection linkDirection)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The link direction travels as the numeric value of the RFmxGsmMXLinkDirection
                // member.
                return Impl.ConfigureLinkDirection(convertedSelectorString,(int) linkDirection);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Configures the power control level</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="powerControlLevel">Specifies the power control level.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int ConfigurePowerControlLevel(string selectorString,int powerControlLevel)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The level is passed as a plain int with no range check on this side.
                return Impl.ConfigurePowerControlLevel(convertedSelectorString,powerControlLevel);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Configures the center frequency, IQ power edge trigger and the PVT measurements.  This method does not account  for timingAdvance  when calculating the RFmxGsmMXAttributeIQPowerEdgeTriggerLevel attribute.  You must set the  linkDirectionto Downlink.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="linkDirection">Specifies the link direction.</param>
        /// <param name="band">Specifies the GSM band.</param>
        /// <param name="arfcn">Specifies the absolute radio frequency channel number.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int ConfigureFrequencyArfcn(string selectorString,RFmxGsmMXLinkDirection linkDirection,RFmxGsmMXBand band,int arfcn)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The link direction and band enums are cast to int, and the arfcn passes
                // unchanged. The conversion to a center frequency happens in the impl.
                return Impl.ConfigureFrequencyArfcn(convertedSelectorString,(int) linkDirection,(int) band,arfcn);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the active edge for the trigger.</para><para>Default value: Rising</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the active edge for the trigger.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetDigitalEdgeTriggerEdge(string selectorString,out RFmxGsmMXDigitalEdgeTriggerEdge value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                int outValue;
                // The driver value arrives as an int, and retVal is returned as is. Even when
                // retVal is negative, value is assigned from whatever GetInt wrote to outValue.
                int retVal = Properties.GetInt(RFmxGsmMXPropertyId.DigitalEdgeTriggerEdge, convertedSelectorString, out outValue);
                // A C# enum cast does no range check. An int from the driver that matches no
                // member still becomes a value of this type, so callers switching on it need a
                // default branch.
                value = (RFmxGsmMXDigitalEdgeTriggerEdge) outValue;
                return retVal;
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the active edge for the trigger.</para><para>Default value: Rising</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">The active edge for the trigger.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetDigitalEdgeTriggerEdge(string selectorString,RFmxGsmMXDigitalEdgeTriggerEdge value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The edge is stored as its numeric value under the DigitalEdgeTriggerEdge
                // property ID. The same ID and cast are used in the getter above, so the two stay
                // symmetrical.
                return Properties.SetInt(RFmxGsmMXPropertyId.DigitalEdgeTriggerEdge, convertedSelectorString, (int) value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the power level at which to trigger.</para><para>Units: dBm</para><para>Default value: -20.0</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the power level at which to trigger.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetIQPowerEdgeTriggerLevel(string selectorString,out double value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The level is read straight into the caller's out parameter with no conversion on
                // this side.
                return Properties.GetDouble(RFmxGsmMXPropertyId.IQPowerEdgeTriggerLevel, convertedSelectorString, out value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the power level at which to trigger.</para><para>Units: dBm</para><para>Default value: -20.0</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">The power level at which to trigger.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetIQPowerEdgeTriggerLevel(string selectorString,double value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The level passes unchanged. Whether it is read as absolute or relative depends
                // on IQPowerEdgeTriggerLevelType, which this call does not touch.
                return Properties.SetDouble(RFmxGsmMXPropertyId.IQPowerEdgeTriggerLevel, convertedSelectorString, value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets whether the trigger level is relative to the reference level or an absolute value. Depending on the level type,  --attributeToExplainUnitsRelativeDetails should be either in watts or dB.</para><para>Default value: Relative</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns whether the trigger level is relative to the reference level or an absolute value.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetIQPowerEdgeTriggerLevelType(string selectorString,out RFmxGsmMXIQPowerEdgeTriggerLevelType value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                int outValue;
                int retVal = Properties.GetInt(RFmxGsmMXPropertyId.IQPowerEdgeTriggerLevelType, convertedSelectorString, out outValue);
                // The level type comes back as an unchecked enum cast; a value outside the defined
                // members is returned as is.
                value = (RFmxGsmMXIQPowerEdgeTriggerLevelType) outValue;
                return retVal;
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets whether the trigger level is relative to the reference level or an absolute value. Depending on the level type,  --attributeToExplainUnitsRelativeDetails should be either in watts or dB.</para><para>Default value: Relative</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Specifies whether the trigger level is relative to the reference level or an absolute value.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetIQPowerEdgeTriggerLevelType(string selectorString,RFmxGsmMXIQPowerEdgeTriggerLevelType value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // Changing the level type does not rescale a level that is already stored.
                // IQPowerEdgeTriggerLevel keeps its number.
                return Properties.SetInt(RFmxGsmMXPropertyId.IQPowerEdgeTriggerLevelType, convertedSelectorString, (int) value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the terminal where you want to configure the digital edge trigger.</para><para>Default value: PFI0</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the terminal where you want to configure the digital edge trigger.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetIQPowerEdgeTriggerSource(string selectorString,out string value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The source string comes back exactly as GetString returned it.
                return Properties.GetString(RFmxGsmMXPropertyId.IQPowerEdgeTriggerSource, convertedSelectorString, out value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the terminal where you want to configure the digital edge trigger.</para><para>Default value: PFI0</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">The terminal where you want to configure the digital edge trigger.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetIQPowerEdgeTriggerSource(string selectorString,string value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // A null source throws before the property write. Any non-null string is passed on
                // for the driver to accept or reject.
                RFmxGsmMXParameterCheck.ValidateNotNull(value, "value");
                return Properties.SetString(RFmxGsmMXPropertyId.IQPowerEdgeTriggerSource, convertedSelectorString, value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the terminal where you want to configure the digital edge trigger.</para><para>Default value: PFI0</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the terminal where you want to configure the digital edge trigger.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetDigitalEdgeTriggerSource(string selectorString,out string value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // This reads the digital edge source, which is a separate property from the IQ
                // power edge source above.
                return Properties.GetString(RFmxGsmMXPropertyId.DigitalEdgeTriggerSource, convertedSelectorString, out value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the terminal where you want to configure the digital edge trigger.</para><para>Default value: PFI0</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">The terminal where you want to configure the digital edge trigger.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetDigitalEdgeTriggerSource(string selectorString,string value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // A null terminal name throws before the property write.
                RFmxGsmMXParameterCheck.ValidateNotNull(value, "value");
                return Properties.SetString(RFmxGsmMXPropertyId.DigitalEdgeTriggerSource, convertedSelectorString, value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the rising or falling IQ power edge of the trigger.</para><para>Default value: Rising</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the rising or falling IQ power edge of the trigger.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetIQPowerEdgeTriggerSlope(string selectorString,out RFmxGsmMXIQPowerEdgeTriggerSlope value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                int outValue;
                int retVal = Properties.GetInt(RFmxGsmMXPropertyId.IQPowerEdgeTriggerSlope, convertedSelectorString, out outValue);
                // The slope comes back as an unchecked enum cast from the driver's int.
                value = (RFmxGsmMXIQPowerEdgeTriggerSlope) outValue;
                return retVal;
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the rising or falling IQ power edge of the trigger.</para><para>Default value: Rising</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">The rising or falling IQ power edge of the trigger.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetIQPowerEdgeTriggerSlope(string selectorString,RFmxGsmMXIQPowerEdgeTriggerSlope value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The slope is stored as its numeric value under the IQPowerEdgeTriggerSlope
                // property ID.
                return Properties.SetInt(RFmxGsmMXPropertyId.IQPowerEdgeTriggerSlope, convertedSelectorString, (int) value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the duration to look for the Quiet time for TriggerMinimumQuietTimeDuration. This property is valid if  the --attributeToExplainAttributeNameDetails are enabled.</para><para>Units: seconds</para><para>Default value: 20.e-06</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the duration to look for the Quiet time.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetTriggerMinimumQuietTimeDuration(string selectorString,out double value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The duration comes back as stored, regardless of TriggerMinimumQuietTimeMode.
                return Properties.GetDouble(RFmxGsmMXPropertyId.TriggerMinimumQuietTimeDuration, convertedSelectorString, out value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the duration to look for the Quiet time for TriggerMinimumQuietTimeDuration. This property is valid if  the --attributeToExplainAttributeNameDetails are enabled.</para><para>Units: seconds</para><para>Default value: 20.e-06</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">The duration to look for the Quiet time.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetTriggerMinimumQuietTimeDuration(string selectorString,double value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The duration passes unchanged. This call does not switch the mode.
                return Properties.SetDouble(RFmxGsmMXPropertyId.TriggerMinimumQuietTimeDuration, convertedSelectorString, value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets whether the minimum quiet time should be auto calculated or configured by the user for IQ Power Edge trigger. The minimum quiet time is configured with the  TriggerMinimumQuietTimeDuration attribute.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns whether the minimum quiet time should be auto calculated or configured by the user  for IQ Power Edge trigger.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetTriggerMinimumQuietTimeMode(string selectorString,out RFmxGsmMXTriggerMinimumQuietTimeMode value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                int outValue;
                int retVal = Properties.GetInt(RFmxGsmMXPropertyId.TriggerMinimumQuietTimeMode, convertedSelectorString, out outValue);
                // The mode comes back as an unchecked enum cast from the driver's int.
                value = (RFmxGsmMXTriggerMinimumQuietTimeMode) outValue;
                return retVal;
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets whether the minimum quiet time should be auto calculated or configured by the user for IQ Power Edge trigger. The minimum quiet time is configured with the  TriggerMinimumQuietTimeDuration attribute.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns whether the minimum quiet time should be auto calculated or configured by the user  for IQ Power Edge trigger.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetTriggerMinimumQuietTimeMode(string selectorString,RFmxGsmMXTriggerMinimumQuietTimeMode value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // Only the mode is written here. The duration keeps whatever value it had.
                return Properties.SetInt(RFmxGsmMXPropertyId.TriggerMinimumQuietTimeMode, convertedSelectorString, (int) value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the trigger delay time.</para><para>Units: seconds</para><para>Default value: 0</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the trigger delay.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetTriggerDelay(string selectorString,out double value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The delay comes back as the stored double, with no conversion on this side.
                return Properties.GetDouble(RFmxGsmMXPropertyId.TriggerDelay, convertedSelectorString, out value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the trigger delay time.</para><para>Units: seconds</para><para>Default value: 0</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">The trigger delay.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetTriggerDelay(string selectorString,double value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The delay passes unchanged. No sign or range check happens on this side.
                return Properties.SetDouble(RFmxGsmMXPropertyId.TriggerDelay, convertedSelectorString, value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the TriggerType.   Not supported on PXIe-5663 and PXIe-5665.</para><para>Default value: None</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns whether to configure or disable the trigger.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetTriggerType(string selectorString,out RFmxGsmMXTriggerType value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                int outValue;
                int retVal = Properties.GetInt(RFmxGsmMXPropertyId.TriggerType, convertedSelectorString, out outValue);
                // The trigger type comes back as an unchecked enum cast from the driver's int.
                value = (RFmxGsmMXTriggerType) outValue;
                return retVal;
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the TriggerType.   Not supported on PXIe-5663 and PXIe-5665.</para><para>Default value: None</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Specifies whether to configure or disable the trigger.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetTriggerType(string selectorString,RFmxGsmMXTriggerType value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // Writing the type is separate from the per-trigger Configure methods, which also
                // carry an enable flag.
                return Properties.SetInt(RFmxGsmMXPropertyId.TriggerType, convertedSelectorString, (int) value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the maximum expected power of the RF input signal. The PXIe-5830/5831/5832/5841/5842 (or equivalent RF Vector Signal Transceivers) attempt to adjust their input gain to optimize the measurements. You must set the reference level high enough to accommodate the peak power of the input signal. Setting the reference level too low may cause the input waveform to clip, and it may clip the spectral regrowth of the RF input signal.</para><para>Units: dBm</para><para>Default value: 0.0</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the maximum expected power of the RF input signal.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetReferenceLevel(string selectorString,out double value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The reference level comes back as the stored double.
                return Properties.GetDouble(RFmxGsmMXPropertyId.ReferenceLevel, convertedSelectorString, out value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the maximum expected power of the RF input signal. The PXIe-5830/5831/5832/5841/5842 (or equivalent RF Vector Signal Transceivers) attempt to adjust their input gain to optimize the measurements. You must set the reference level high enough to accommodate the peak power of the input signal. Setting the reference level too low may cause the input waveform to clip, and it may clip the spectral regrowth of the RF input signal.</para><para>Units: dBm</para><para>Default value: 0.0</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">The maximum expected power of the RF input signal.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetReferenceLevel(string selectorString,double value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The level passes unchanged. Headroom is a separate property and is not applied
                // here.
                return Properties.SetDouble(RFmxGsmMXPropertyId.ReferenceLevel, convertedSelectorString, value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the attenuation of the external cabling, probes, and accessories connected to the port. You can calculate the external attenuation by subtracting the loss from the gain.</para><para>Units: dB</para><para>Default value: 0.0 dB</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the attenuation of the external cabling, probes, and accessories connected to the port.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetExternalAttenuation(string selectorString,out double value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The attenuation comes back as the stored double.
                return Properties.GetDouble(RFmxGsmMXPropertyId.ExternalAttenuation, convertedSelectorString, out value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the attenuation of the external cabling, probes, and accessories connected to the port. You can calculate the external attenuation by subtracting the loss from the gain.</para><para>Units: dB</para><para>Default value: 0.0 dB</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">The attenuation of the external cabling, probes, and accessories connected to the port.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetExternalAttenuation(string selectorString,double value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The attenuation passes unchanged, with no range check on this side.
                return Properties.SetDouble(RFmxGsmMXPropertyId.ExternalAttenuation, convertedSelectorString, value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the center frequency of the GSM carrier.</para><para>Units: Hz</para><para>Default value: 900.0e+6</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the center frequency of the GSM carrier.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetCenterFrequency(string selectorString,out double value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The frequency comes back as stored, whether it was set directly or derived by
                // ConfigureFrequencyArfcn.
                return Properties.GetDouble(RFmxGsmMXPropertyId.CenterFrequency, convertedSelectorString, out value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the center frequency of the GSM carrier.</para><para>Units: Hz</para><para>Default value: 900.0e+6</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">The center frequency of the GSM carrier.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetCenterFrequency(string selectorString,double value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // Setting the frequency directly does not update band, link direction or any
                // ARFCN-related property on this side.
                return Properties.SetDouble(RFmxGsmMXPropertyId.CenterFrequency, convertedSelectorString, value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the time the recommended reference level method waits for a measurement to return a result before timing out. Set this property to -1 to wait indefinitely. The recommended reference level method waits until the first measurement returns valid samples of the requested signal before timing out.</para><para>Units: s</para><para>Default value: 10.0</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the time the recommended reference level method waits for a measurement to return a result before timing out.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetResultFetchTimeout(string selectorString,out double value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The timeout comes back as the stored double.
                return Properties.GetDouble(RFmxGsmMXPropertyId.ResultFetchTimeout, convertedSelectorString, out value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the time the recommended reference level method waits for a measurement to return a result before timing out. Set this property to -1 to wait indefinitely. The recommended reference level method waits until the first measurement returns valid samples of the requested signal before timing out.</para><para>Units: s</para><para>Default value: 10.0</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">The time the recommended reference level method waits for a measurement to return a result before timing out.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetResultFetchTimeout(string selectorString,double value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The value passes unchanged. The summary's meaning of -1 is not checked or
                // translated here.
                return Properties.SetDouble(RFmxGsmMXPropertyId.ResultFetchTimeout, convertedSelectorString, value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the initial reference level used by the recommended reference level method to optimize the reference level of an analyzer.</para><para>Units: dBm</para><para>Default value: 10</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the initial reference level used by the recommended reference level method to optimize the reference level of an analyzer.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetAutoLevelInitialReferenceLevel(string selectorString,out double value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The initial level comes back as the stored double.
                return Properties.GetDouble(RFmxGsmMXPropertyId.AutoLevelInitialReferenceLevel, convertedSelectorString, out value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the initial reference level used by the recommended reference level method to optimize the reference level of an analyzer.</para><para>Units: dBm</para><para>Default value: 10</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">The initial reference level used by the recommended reference level method to optimize the reference level of an analyzer.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetAutoLevelInitialReferenceLevel(string selectorString,double value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The value passes unchanged. It only affects later AutoLevel runs.
                return Properties.SetDouble(RFmxGsmMXPropertyId.AutoLevelInitialReferenceLevel, convertedSelectorString, value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the link direction that RFmx uses to get  the center frequency from the ARFCN.</para><para>Default value: Downlink</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the link direction that RFmx uses to get  the center frequency from the ARFCN.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetLinkDirection(string selectorString,out RFmxGsmMXLinkDirection value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                int outValue;
                int retVal = Properties.GetInt(RFmxGsmMXPropertyId.LinkDirection, convertedSelectorString, out outValue);
                // The link direction comes back as an unchecked enum cast from the driver's int.
                value = (RFmxGsmMXLinkDirection) outValue;
                return retVal;
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the link direction that RFmx uses to get  the center frequency from the ARFCN.</para><para>Default value: Downlink</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">The link direction that RFmx uses to get  the center frequency from the ARFCN.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetLinkDirection(string selectorString,RFmxGsmMXLinkDirection value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                // This passes SignalConfigurationName instead of the field. The property returns
                // _signalConfigurationName unchanged, so the selector is resolved the same way as
                // everywhere else.
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, SignalConfigurationName);
                return Properties.SetInt(RFmxGsmMXPropertyId.LinkDirection, convertedSelectorString, (int) value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the GSM band.</para><para>Default value: 900</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the GSM band.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetBand(string selectorString,out RFmxGsmMXBand value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                int outValue;
                int retVal = Properties.GetInt(RFmxGsmMXPropertyId.Band, convertedSelectorString, out outValue);
                // The band comes back as an unchecked enum cast from the driver's int.
                value = (RFmxGsmMXBand) outValue;
                return retVal;
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the GSM band.</para><para>Default value: 900</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">The GSM band.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetBand(string selectorString,RFmxGsmMXBand value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                // Writing the band alone does not recompute the center frequency on this side.
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, SignalConfigurationName);
                return Properties.SetInt(RFmxGsmMXPropertyId.Band, convertedSelectorString, (int) value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the number of timeslots in an acquired waveform. You must set linkDirection to Downlink, band to PCS1900, and burstSynchronizationType to NB to configure timeslotNumber to a value greater than 1.</para><para>Default value: 1</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the number of timeslots in an acquired waveform.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetNumberOfTimeslots(string selectorString,out int value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, SignalConfigurationName);
                // The count comes back as a plain int.
                return Properties.GetInt(RFmxGsmMXPropertyId.NumberOfTimeslots, convertedSelectorString, out value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the number of timeslots in an acquired waveform. You must set linkDirection to Downlink, band to PCS1900, and burstSynchronizationType to NB to configure timeslotNumber to a value greater than 1.</para><para>Default value: 1</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">The number of timeslots in an acquired waveform.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetNumberOfTimeslots(string selectorString,int value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, SignalConfigurationName);
                // The count is passed as given. The link direction, band and synchronization type
                // conditions in the summary are not checked here.
                return Properties.SetInt(RFmxGsmMXPropertyId.NumberOfTimeslots, convertedSelectorString, value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the  modulation scheme of the active slot.</para><para>Default value: 8PSK</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns  the modulation scheme of the active slot.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetModulationType(string selectorString,out RFmxGsmMXModulationType value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                int outValue;
                int retVal = Properties.GetInt(RFmxGsmMXPropertyId.ModulationType, convertedSelectorString, out outValue);
                // The modulation type comes back as an unchecked enum cast from the driver's int.
                value = (RFmxGsmMXModulationType) outValue;
                return retVal;
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the  modulation scheme of the active slot.</para><para>Default value: 8PSK</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Specifies  the modulation scheme of the active slot.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetModulationType(string selectorString,RFmxGsmMXModulationType value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, SignalConfigurationName);
                // The modulation type is stored as its numeric value.
                return Properties.SetInt(RFmxGsmMXPropertyId.ModulationType, convertedSelectorString, (int) value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the burst type of the active slot.</para><para>Default value: Normal</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the burst type of the active slot.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetBurstType(string selectorString,out RFmxGsmMXBurstType value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                int outValue;
                int retVal = Properties.GetInt(RFmxGsmMXPropertyId.BurstType, convertedSelectorString, out outValue);
                // The burst type comes back as an unchecked enum cast from the driver's int.
                value = (RFmxGsmMXBurstType) outValue;
                return retVal;
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the burst type of the active slot.</para><para>Default value: Normal</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Specifies the burst type of the active slot.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetBurstType(string selectorString,RFmxGsmMXBurstType value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, SignalConfigurationName);
                // The burst type is stored as its numeric value.
                return Properties.SetInt(RFmxGsmMXPropertyId.BurstType, convertedSelectorString, (int) value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the value of multiplier M for the high band measurement filter.</para><para>Default value: 3</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the value of multiplier M for the high band measurement filter.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetHBFilterWidth(string selectorString,out RFmxGsmMXHBFilterWidth value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, SignalConfigurationName);
                int outValue;
                int retVal = Properties.GetInt(RFmxGsmMXPropertyId.HBFilterWidth, convertedSelectorString, out outValue);
                // The filter width comes back as an unchecked enum cast. The numeric value is what
                // the driver stored, which is not necessarily the multiplier itself.
                value = (RFmxGsmMXHBFilterWidth) outValue;
                return retVal;
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the value of multiplier M for the high band measurement filter.</para><para>Default value: 3</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Specifies the value of multiplier M for the high band measurement filter.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetHBFilterWidth(string selectorString,RFmxGsmMXHBFilterWidth value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, SignalConfigurationName);
                // The filter width is stored as the numeric value of the RFmxGsmMXHBFilterWidth
                // member.
                return Properties.SetInt(RFmxGsmMXPropertyId.HBFilterWidth, convertedSelectorString, (int) value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets whether to enable auto training sequence code (TSC) detection.</para><para>Default value: True</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns whether to enable auto TSC detection.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetAutoTscDetectionEnabled(string selectorString,out RFmxGsmMXAutoTscDetectionEnabled value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                int outValue;
                int retVal = Properties.GetInt(RFmxGsmMXPropertyId.AutoTscDetectionEnabled, convertedSelectorString, out outValue);
                // The flag comes back as an enum cast rather than a bool, so values outside the
                // defined members survive unchanged.
                value = (RFmxGsmMXAutoTscDetectionEnabled) outValue;
                return retVal;
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets whether to enable auto training sequence code (TSC) detection.</para><para>Default value: True</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Specifies whether to enable auto TSC detection.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetAutoTscDetectionEnabled(string selectorString,RFmxGsmMXAutoTscDetectionEnabled value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, SignalConfigurationName);
                // The flag is stored as the numeric value of the member.
                return Properties.SetInt(RFmxGsmMXPropertyId.AutoTscDetectionEnabled, convertedSelectorString, (int) value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the  training sequence code (TSC) of the active slot.</para><para>Default value: Zero</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the TSC of the active slot.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetTsc(string selectorString,out RFmxGsmMXTsc value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, SignalConfigurationName);
                int outValue;
                int retVal = Properties.GetInt(RFmxGsmMXPropertyId.Tsc, convertedSelectorString, out outValue);
                // The TSC comes back as an unchecked enum cast from the driver's int.
                value = (RFmxGsmMXTsc) outValue;
                return retVal;
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the  training sequence code (TSC) of the active slot.</para><para>Default value: Zero</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Specifies the TSC of the active slot.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetTsc(string selectorString,RFmxGsmMXTsc value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, SignalConfigurationName);
                // The TSC is stored as its numeric value. Whether auto detection overrides it is
                // up to the driver.
                return Properties.SetInt(RFmxGsmMXPropertyId.Tsc, convertedSelectorString, (int) value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the power control level.</para><para>Default value: 0 </para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the power control level of the active slot.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetPowerControlLevel(string selectorString,out int value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, SignalConfigurationName);
                // The level comes back as a plain int.
                return Properties.GetInt(RFmxGsmMXPropertyId.PowerControlLevel, convertedSelectorString, out value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the power control level.</para><para>Default value: 0 </para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Specifies the power control level of the active slot.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetPowerControlLevel(string selectorString,int value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, SignalConfigurationName);
                // The level is passed as a plain int with no range check on this side.
                return Properties.SetInt(RFmxGsmMXPropertyId.PowerControlLevel, convertedSelectorString, value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the burst synchronization type. Use this property to accommodate the variability in the time between  consecutive received bursts. A simultaneous receive architecture of mobile station can generate bursts with less variance in number of quarter bits between bursts. An alternate receive implementation does not necessarily align each burst as well which might result in a larger variance. Use normal bursts (NB) to perform burst synchronization using  a maximum variance of ±4 quarter bits between bursts. Use variable bursts (VB) to perform burst synchronization using a larger variance of up to ±100 quarter bit periods between bursts. Access bursts (AB) uses the high band filter span to increase the search width. You should use this property when using a burst shorter than one timeslot.</para><para>Default value: NB</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the burst synchronization type.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetBurstSynchronizationType(string selectorString,out RFmxGsmMXBurstSynchronizationType value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                int outValue;
                int retVal = Properties.GetInt(RFmxGsmMXPropertyId.BurstSynchronizationType, convertedSelectorString, out outValue);
                // The synchronization type comes back as an unchecked enum cast from the driver's
                // int.
                value = (RFmxGsmMXBurstSynchronizationType) outValue;
                return retVal;
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the burst synchronization type. Use this property to accommodate the variability in the time between  consecutive received bursts. A simultaneous receive architecture of mobile station can generate bursts with less variance in number of quarter bits between bursts. An alternate receive implementation does not necessarily align each burst as well which might result in a larger variance. Use normal bursts (NB) to perform burst synchronization using  a maximum variance of ±4 quarter bits between bursts. Use variable bursts (VB) to perform burst synchronization using a larger variance of up to ±100 quarter bit periods between bursts. Access bursts (AB) uses the high band filter span to increase the search width. You should use this property when using a burst shorter than one timeslot.</para><para>Default value: NB</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Specifies the burst synchronization type.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetBurstSynchronizationType(string selectorString,RFmxGsmMXBurstSynchronizationType value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, SignalConfigurationName);
                // The synchronization type is stored as its numeric value.
                return Properties.SetInt(RFmxGsmMXPropertyId.BurstSynchronizationType, convertedSelectorString, (int) value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Returns the error code and error description of the RFmx Gsm instrument.</para>
        /// </summary>
        /// <param name="errorCode">The error code associated with the signal configuration.</param>
        /// <param name="errorDescription">Contains errorDescription information associated with the signal configuration.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. Zero indicates success.</returns>
        public int GetError(out int errorCode,out string errorDescription)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                // No selector is involved, so no selector validation runs. The read lock still
                // keeps disposal from running during the query.
                return Impl.GetError(out errorCode,out errorDescription);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Returns a string associated with the warning condition, if any, that occurred most recently in the RFmx Gsm .</para><para>If there is no warning or if an error occurred, this method returns a string that refers to the appropriate warning value.</para>
        /// </summary>
        /// <param name="warningCode">The warning code associated with the signal configuration.</param>
        /// <param name="warningDescription">The warning description associated with the signal configuration.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetWarning(out int warningCode,out string warningDescription)
        {
            // Warnings and errors are read through the same call. No lock is taken here because
            // GetError takes it itself.
            return GetError(out warningCode,out warningDescription);
        }
        

        /// <summary>
        /// <para>Returns a string associated with the warning or error condition, if any, that occurred most recently in a RFmx Gsm instrument.</para>
        /// </summary>
        /// <param name="errorCode">The error code associated with the signal configuration.</param>
        /// <param name="errorDescription">Returns the errorDescription information associated with the signal configuration.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetErrorString(int errorCode,out string errorDescription)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                // The code is passed as given. Any int is accepted on this side.
                return Impl.GetErrorString(errorCode,out errorDescription);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Aborts an in-progress Gsm measurement at the next hardware trigger. If  instrumentMemory is set  to ResourceManager, the analyzer is released so that   another application can use it. No-op if no measurement is in progress.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int AbortMeasurements(string selectorString)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The selector is validated like any other call. A call with no measurement
                // running still goes to the impl.
                return Impl.AbortMeasurements(convertedSelectorString);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Returns the recommended  settings for your Gsm instrument. This method does not require any properties to be  configured before calling it.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="measurementInterval">Specifies the expected time duration to measure the input signal.</param>
        /// <param name="referenceLevel">Specifies the recommended reference level based on referenceLevelHeadroom .</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int AutoLevel(string selectorString,double measurementInterval,out double referenceLevel)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The suggested level is only returned through referenceLevel. This wrapper does
                // not write it to ReferenceLevel.
                return Impl.AutoLevel(convertedSelectorString,measurementInterval,out referenceLevel);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Clears all the named results in the signal configuration.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int ClearAllNamedResults(string selectorString)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // This acts on whatever the validated selector names. No result-name check happens
                // on this side.
                return Impl.ClearAllNamedResults(convertedSelectorString);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Clears the specified named result given by the result name from the current signal configuration.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int ClearNamedResult(string selectorString)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The result to clear is taken from the selector, since there is no separate
                // result-name parameter.
                return Impl.ClearNamedResult(convertedSelectorString);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Creates a new Gsm signal configuration by cloning an existing configuration, including any resources allocated by the configuration using RFmxInstrMX.</para><para>Use the SignalConfigurationName property to retrieve the name of the cloned signal configuration.</para>
        /// </summary>
        /// <param name="newSignalName">Specifies the name to be assigned to the new signal configuration.</param>
        /// <param name="signalConfiguration">RFmxGsmMX Signal Configuration Object</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int CloneSignalConfiguration(string newSignalName,out RFmxGsmMX signalConfiguration)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                // The new name goes through ValidateAndRemoveSignalQualifier and not through the
                // selector check used elsewhere. The impl creates and returns the new RFmxGsmMX
                // instance.
                string convertedSignalName = RFmxGsmMXParameterCheck.ValidateAndRemoveSignalQualifier(newSignalName, "newSignalName");
                return Impl.CloneSignalConfiguration(convertedSignalName,out signalConfiguration);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
		
        

        /// <summary>
        /// <para>Configures the RFmx Gsm measurements and downloads the configurations to the instrument. Calling Commit  enables you to reduce the overall measurement time by eliminating redundant configurations across multiple  calls to measurement methods, particularly for applications that sweep one or more properties. After configuring  properties, you can use this method to commit properties to your instrument. Otherwise, RFmx automatically commits properties when you initiate a measurement.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int Commit(string selectorString)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // Commit uses the same read lock as property writes, so writes from other threads
                // can still run alongside it.
                return Impl.Commit(convertedSelectorString);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Deletes the specified Gsm signal configuration. When the last remaining signal configuration is deleted, RFmx Gsm itself is also closed.</para>
        /// </summary>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int DeleteSignalConfiguration()
        {
            // The public overload passes false, so errors from the driver-side delete come back in
            // the return value. Dispose uses true instead. In both cases the object ends up
            // disposed once the impl call returns.
            return DeleteSignalConfiguration(false);
        }
        

        /// <summary>
        /// <para>Sets the Trigger Type property to None. Not supported on PXIe-5663 and PXIE-5665.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int DisableTrigger(string selectorString)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // Only the selector is passed. The trigger settings are left to the impl.
                return Impl.DisableTrigger(convertedSelectorString);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Resets the specified property to its default value.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="attributeId">Specifies the ID of an attribute.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int ResetAttribute(string selectorString,RFmxGsmMXPropertyId attributeId)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The typed RFmxGsmMXPropertyId is passed through without a cast on this side.
                return Impl.ResetAttribute(convertedSelectorString,attributeId);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Resets all the attributes of the RFmx Gsm signal to its default value.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int ResetToDefault(string selectorString)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The selector is validated before the reset, so an invalid selector throws and
                // resets nothing.
                return Impl.ResetToDefault(convertedSelectorString);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        
		
		/// <summary>
        /// <para>Selects the measurements that the RFmx Gsm instrument performs.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="measurement">Specifies the measurements that the RFmx Gsm instrument performs.</param>
        /// <param name="enableAllTraces">Specifies whether to enable all the traces for the specified  measurement. Set this parameter to true if you want to fetch an entire trace. </param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SelectMeasurements(string selectorString,RFmxGsmMXMeasurementTypes measurement,bool enableAllTraces)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The measurement set is cast to int; the numeric value of the
                // RFmxGsmMXMeasurementTypes member is what the driver receives.
                return Impl.SelectMeasurements(convertedSelectorString,(int) measurement,enableAllTraces);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Returns whether the signal configured by signalName and selectorString finished generating all the  request measurements are available to fetch.  When you call the ModAccFetchXXXX or OrfsFetchXXXX method with a maximum time of at least 10 ms, the method internally  calls this method.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="done">Returns whether the signal configured by signalName and selectorString finished generating all the request  measurements available to fetch.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int CheckMeasurementStatus(string selectorString,out bool done)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // This does not wait; done reflects the state at the moment of the call.
                return Impl.CheckMeasurementStatus(convertedSelectorString,out done);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Waits for the RFmx Gsm instrument to complete the enabled  measurement(s), as specified by Measurement   Types.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="timeout">Specifies the time to wait, in seconds, until the instrument has generated all  requested measurements available to fetch.Set the timeout based on the configured measurement interval, averaging count, and other configured properties. If the measurements are not complete by the time the  timeout elapses, the RFmx Gsm returns a Timeout error. 
        /// To wait indefinitely, set the timeout to -1. </param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int WaitForMeasurementComplete(string selectorString,double timeout)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The read lock is held for the whole wait. A deletion or Dispose on another
                // thread blocks until the wait returns.
                return Impl.WaitForMeasurementComplete(convertedSelectorString,timeout);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Initiates a non-blocking acquisition that returns immediately. The method does not wait for the acquisition   to finish executing. This method returns the new waveform to the resultWaveform parameter. This method returns an error   if an acquisition is already in progress.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="resultName">Specifies the name of the result.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int Initiate(string selectorString,string resultName)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // A null result name throws after the selector check and before anything starts.
                RFmxGsmMXParameterCheck.ValidateNotNull(resultName, "resultName");
                return Impl.Initiate(convertedSelectorString,resultName);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sends a software edge trigger to any VST that is configured to wait for an arm trigger. The send software  edge trigger applies to all the VSTs in the session, including those that are used for instrument streaming.</para>
        /// </summary>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SendSoftwareEdgeTrigger()
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                // This takes no selector and is not scoped to this signal's selector. The read
                // lock only guards against disposal during the call.
                return Impl.SendSoftwareEdgeTrigger();
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Analyzes IQ waveform for Gsm measurements.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="resultName">This parameter accepts the result name. </param>
        /// <param name="iq">Specifies the array of  complex scalar values that are to be analyzed.</param>
        /// <param name="reset">Specifies whether to reset the averaging, results, and  timeout values.</param>
        /// <param name="averagingDone">Returns whether enough acquisitions are complete.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        [Obsolete("Use AnalyzeIQ1Waveform method instead.")]
        public int AnalyzeIQ(string selectorString,string resultName,ComplexWaveform<ComplexSingle> iq,bool reset,out bool averagingDone)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, SignalConfigurationName);
                // This overload hands iq and resultName to the impl as they are and reports
                // averaging through averagingDone. AnalyzeIQ1Waveform has no such output.
                return Impl.AnalyzeIQ(convertedSelectorString,resultName,iq,reset,out averagingDone);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
		
		/// <summary>
        /// <para>Converts the absolute radio frequency channel number (ARFCN) to center frequency, depending on the band and link direction property.</para>
        /// </summary>
        /// <param name="linkDirection">Specifies the link direction.</param>
        /// <param name="band">Specifies the GSM band.</param>
        /// <param name="arfcn">Specifies the absolute radio frequency channel number.</param>
        /// <param name="centerFrequency">Returns the calculated center frequency based on the  band and linkDirection property.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        [Obsolete("This function has been obsoleted")]
		public static int CalculateFrequencyFromArfcn(RFmxGsmMXLinkDirection linkDirection,int band,int arfcn,out double centerFrequency)
        {
            // The method is static: it needs no session, takes no lock, and works without any
            // RFmxGsmMX instance. Here band is a plain int, unlike the RFmxGsmMXBand enum used by
            // the instance methods.
            return RFmxGsmMXImpl.CalculateFrequencyFromArfcn((int) linkDirection,band,arfcn,out centerFrequency);
        }
        

        /// <summary>
        /// <para>Builds a result string by concatenating result name to the string "result". Use this utility method to build result string to pass to Initiate method.</para>
        /// </summary>
        /// <param name="resultName">This parameter accepts the result name. </param>
        /// <returns>Returns the result string that you can use for the resultName input parameter.</returns>
        public static string BuildResultString(string resultName)
        {
            // Only null is rejected. The formatting is done entirely by
            // RFmxGsmMXBuildStringUtility.
            RFmxGsmMXParameterCheck.ValidateNotNull(resultName, "resultName");
            return RFmxGsmMXBuildStringUtility.BuildResultString(resultName);
        }
		
		/// <summary>
        /// <para>Builds a string that includes the selector string followed by subblock<n> where n is an integer specifying the slot number. Use this utility method to build selector strings to configure or retrieve slot-based properties that accept a selector string.</para>
        /// </summary>
        /// <param name="selectorString">Specifies the number indicating the slot.</param>
        /// <param name="slotNumber">Specifies the number indicating the slot.</param>
        /// <returns>Returns the string for selecting the desired slot.</returns>
        public static string BuildSlotString(string selectorString,int slotNumber)
        {
            // Only null is rejected, and slotNumber is passed without any range check. The method
            // is static and takes no lock.
            RFmxGsmMXParameterCheck.ValidateNotNull(selectorString, "selectorString");
            return RFmxGsmMXBuildStringUtility.BuildSlotString(selectorString, slotNumber);
        }
        
        /// <summary>
        /// <para>Builds a string that includes the selector string followed by subblock<n> where n is an integer specifying the offset number. Use this utility method to build selector strings to configure or retrieve offset based properties that accept a selector string.</para>
        /// </summary>
        /// <param name="selectorString">Specifies the number indicating the offset.</param>
        /// <param name="offsetNumber">Specifies the number indicating the offset.</param>
        /// <returns>Returns the string for selecting the desired offset.</returns>
        public static string BuildOffsetString(string selectorString,int offsetNumber)
        {
            // Only null is rejected, and offsetNumber is passed without any range check. The
            // method is static and takes no lock.
            RFmxGsmMXParameterCheck.ValidateNotNull(selectorString, "selectorString");
            return RFmxGsmMXBuildStringUtility.BuildOffsetString(selectorString, offsetNumber);
        }
        

        /// <summary>
        /// <para>Gets the  double property value for this RFmx Gsm instrument session.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="attributeIdentifier">Identifies a RFmx Gsm property. Refer <see cref="RFmxGsmMXPropertyId"/> for possible values.</param>
        /// <param name="value">Returns the property value that was retrieved.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetAttributeDouble(string selectorString,int attributeIdentifier,out double value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The attribute ID is a raw int rather than RFmxGsmMXPropertyId, so any number
                // reaches Properties. The typed Get and Set methods above are the checked path.
                return Properties.GetDouble(attributeIdentifier, convertedSelectorString, out value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
        }
        

        /// <summary>
        /// <para>Gets the int property value for this RFmx Gsm instrument session.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="attributeIdentifier">Identifies a RFmx Gsm property. Refer <see cref="RFmxGsmMXPropertyId"/> for possible values.</param>
        /// <param name="value">Returns the property value that was retrieved.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetAttributeInt(string selectorString,int attributeIdentifier,out int value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The raw ID is read as an int. The caller has to match the ID to the right type.
                return Properties.GetInt(attributeIdentifier, convertedSelectorString, out value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
        }
        

        /// <summary>
        /// <para>Gets the string property value for this RFmx Gsm instrument session.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="attributeIdentifier">Identifies a RFmx Gsm property. Refer <see cref="RFmxGsmMXPropertyId"/> for possible values.</param>
        /// <param name="value">Returns the property value that was retrieved.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetAttributeString(string selectorString,int attributeIdentifier,out string value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The raw ID is read as a string, with the value coming back exactly as GetString
                // returned it.
                return Properties.GetString(attributeIdentifier, convertedSelectorString, out value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
        }
        

        /// <summary>
        /// <para>Gets the bool  property value for RFmx Gsm instrument session.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="attributeIdentifier">Identifies a RFmx Gsm property. Refer <see cref="RFmxGsmMXPropertyId"/> for possible values.</param>
        /// <param name="value">Returns the property value that was retrieved.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetAttributeBool(string selectorString,int attributeIdentifier,out bool value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // This is the only path in this class that reads a bool property. The typed
                // getters above read enums and ints instead.
                return Properties.GetBool(attributeIdentifier, convertedSelectorString, out value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
        }
        

        /// <summary>
        /// <para>Sets the  double property value for this RFmx Gsm instrument session.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="attributeIdentifier">Identifies a RFmx Gsm property. Refer <see cref="RFmxGsmMXPropertyId"/> for possible values.</param>
        /// <param name="value">Contains the property value to set the property to.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetAttributeDouble(string selectorString,int attributeIdentifier,double value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The raw ID and value pass through unchanged.
                return Properties.SetDouble(attributeIdentifier, convertedSelectorString, value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
        }
        

        /// <summary>
        /// <para>Sets the int property value for this RFmx Gsm instrument session.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="attributeIdentifier">Identifies a RFmx Gsm property. Refer <see cref="RFmxGsmMXPropertyId"/> for possible values.</param>
        /// <param name="value">Contains the property value to set the property to.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetAttributeInt(string selectorString,int attributeIdentifier,int value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The raw ID and value pass through unchanged, with no enum involved.
                return Properties.SetInt(attributeIdentifier, convertedSelectorString, value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
        }
        

        /// <summary>
        /// <para>Sets the string property value for this RFmx Gsm instrument session.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="attributeIdentifier">Identifies a RFmx Gsm property. Refer <see cref="RFmxGsmMXPropertyId"/> for possible values.</param>
        /// <param name="value">Contains the property value to set the property to.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetAttributeString(string selectorString,int attributeIdentifier,string value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // A null value throws before the write, just like the typed string setters.
                RFmxGsmMXParameterCheck.ValidateNotNull(value, "value");
                return Properties.SetString(attributeIdentifier, convertedSelectorString, value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
        }
        

        /// <summary>
        /// <para>Sets the bool  property value for this RFmx Gsm instrument session.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="attributeIdentifier">Identifies a RFmx Gsm property. Refer <see cref="RFmxGsmMXPropertyId"/> for possible values.</param>
        /// <param name="value">Contains the property value to set the property to.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetAttributeBool(string selectorString,int attributeIdentifier,bool value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The bool goes through SetBool unchanged. The typed setters above never use this
                // path.
                return Properties.SetBool(attributeIdentifier, convertedSelectorString, value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
        }
        

        
        
        /// <summary>
        /// <para>Indicates whether the object has been disposed.</para>
        /// </summary>
        public bool IsDisposed 
        { 
            get 
            { 
                // This is read without the lock, so a caller racing a Dispose on another thread
                // may still see false.
                return _isDisposed; 
            } 
        }     
        
        /// <summary>
        /// <para>Disposes the RFmxGsmMX signal configuration object.</para>
        /// </summary>
        public void Dispose ()
        {
            // This check is made outside the lock, so two threads can both see false and both go
            // on. That is harmless because DeleteSignalConfiguration and Dispose(bool) test
            // _isDisposed again under the write lock. As a result, the driver delete and the impl
            // disposal each run at most once.
            if (!_isDisposed)
            {
                // The instance whose name equals DefaultSignalName is only released on the managed
                // side and is never deleted in the driver. Every other name goes through
                // DeleteSignalConfiguration, which deletes the configuration in the driver before
                // disposing. Changing DefaultSignalName changes which instances take which path.
                if (_signalConfigurationName.Equals(DefaultSignalName))
                {
                    DisposeAndSuppressFinalize ();
                }
                else
                {
                    // Passing true asks the impl to ignore driver errors, so that disposing a
                    // named signal configuration goes ahead with the managed-side disposal even if
                    // the driver side fails. The returned status is discarded because Dispose
                    // returns void.
                    DeleteSignalConfiguration (true);
                }
            }
        }
        /// <summary>
        /// <para>Private Method for Sginal Configuration Delete</para>
        /// </summary>
        private int DeleteSignalConfiguration(bool ignoreDriverError)
        {
            // This stays 0 when the object was already disposed by the time the write lock is
            // held. A second delete therefore reports success without calling into the driver
            // again.
            int errorStatus = 0;
            try
            {
                // The write lock waits for every public call still holding the read lock, so the
                // driver-side delete never runs underneath a configure or analyze call on another
                // thread. Calls that arrive while it is held block here until the flag is set.
                // After that, they fail in ThrowIfDisposed.
                SessionFunctionLock.EnterWriteLock();
                if (!_isDisposed)
                {
                    // The delete goes through Impl before the object is disposed. At this point
                    // _isDisposed is still false, so the ThrowIfDisposed check inside the Impl
                    // getter passes. If these two lines were swapped, the getter would throw and
                    // the driver-side configuration would never be deleted.
                    errorStatus = Impl.DeleteSignalConfiguration(ignoreDriverError);
                    // This runs whatever errorStatus the driver returned, so after this point the
                    // object is disposed even when the driver reported a failure. It re-enters the
                    // write lock already held here, which only works because the lock was built
                    // with LockRecursionPolicy.SupportsRecursion.
                    DisposeAndSuppressFinalize();
                }
            }
            finally
            {
                // This sits in a finally so the write lock is released even when
                // Impl.DeleteSignalConfiguration throws. In that case DisposeAndSuppressFinalize
                // is never reached and _isDisposed stays false, so a later Dispose or
                // DeleteSignalConfiguration attempts the delete again.
                SessionFunctionLock.ExitWriteLock();
            }
            return errorStatus;
        }
        

        /// <summary>
        /// <para>Suppresses the finalizer for this current object instance</para>
        /// </summary>
        private void DisposeAndSuppressFinalize ()
        {
            // Dispose(true) runs first so that the impl is released and the flag is set before the
            // finalizer is suppressed.
            Dispose (true);
            // GC.SuppressFinalize is a static GC method that requests that the system not call the
			// finalizer for the specified object
            GC.SuppressFinalize (this);
        }
        

        /// <summary>
        /// <para>Private Method for Dispose</para>
        /// </summary>
        private void Dispose (bool disposing)
        {
            // When called from DeleteSignalConfiguration, this is a second, nested entry into a
            // write lock the thread already holds. When called from Dispose() for the default
            // signal, it is the first entry and waits for all readers. In both cases _isDisposed
            // is checked again below while the lock is held.
            SessionFunctionLock.EnterWriteLock();

            // Check to see if Dispose has already been called.
            if (!_isDisposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    if (Impl != null)
                    {
                        // The null test above goes through the Impl getter, which throws once the
                        // object is disposed. It is only evaluated while _isDisposed is still
                        // false, so it cannot throw here.
                        _impl.Dispose ();
                    }
                }

                // The flag is set even when disposing is false. From here on the Impl getter
                // throws for every caller, and any later Dispose or delete call becomes a no-op.
                _isDisposed = true;
            }

            // This releases only the level entered above. When this runs nested inside
            // DeleteSignalConfiguration, the outer write lock stays held until that method's
            // finally.
            SessionFunctionLock.ExitWriteLock();
        }
        
        /// <summary>
        /// <para>Throws the exception if the object is disposed.</para>
        /// </summary>
        private void ThrowIfDisposed ()
        {
            if (IsDisposed)
            {
				// This is thrown from within the public methods' try blocks. The read lock they
				// entered is released on the way out, so a disposed object never leaves the lock
				// held by a caller.
				throw RFmxGsmMXExceptionBuilder.DisposedObject("Gsm Signal Configuration");
            }
        }
        

		
		
		

		
        /// <summary>
        /// <para>Gets whether the input is a standard signaling structure other than shortened.  4ext is the extended structure  of studied cases in clause 6.4 Spec 5.005.  5.005 specifies clause 6.4.1.6 refers the extended structure  of clause 6.4.1.1.  This extended structure is called Four Extended or 4Ext in the spec.  The 4ext bursts are used in MS  spectrum due.</para><para>Default value: Normal</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns whether the input is a standard signaling structure other than shortened.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetSignalStructure(string selectorString,out RFmxGsmMXSignalStructure value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                int outValue;
                // The structure comes back as an unchecked enum cast from the driver's int.
                int retVal = Properties.GetInt(RFmxGsmMXPropertyId.SignalStructure, convertedSelectorString, out outValue);
                value = (RFmxGsmMXSignalStructure) outValue;
                return retVal;
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets whether the input is a standard signaling structure other than shortened.  4ext is the extended structure  of studied cases in clause 6.4 Spec 5.005.  5.005 specifies clause 6.4.1.6 refers the extended structure  of clause 6.4.1.1.  This extended structure is called Four Extended or 4Ext in the spec.  The 4ext bursts are used in MS  spectrum due.</para><para>Default value: Normal</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Specifies whether the input is a standard signaling structure other than shortened.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetSignalStructure(string selectorString,RFmxGsmMXSignalStructure value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The structure is stored as the numeric value of the RFmxGsmMXSignalStructure
                // member.
                return Properties.SetInt(RFmxGsmMXPropertyId.SignalStructure, convertedSelectorString, (int) value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets whether the signal is fully defined by every single call to initiate, committing all the properties,  or uses a limited configuration change.  The limited configuration change does not include any TSC that requires modulation, or changes in timeslot or multiframe timing.  If limited configuration change is specified and a change in these properties is attempted, the usage of limited  configuration change will need to be turned off and then turned on again to get the correct result once the initial change  is committed.  Set limitedConfigurationChange to ON when the application is sweeping only arfcn, band, linkDirection,  acquisitionType, WFMAveragingEnable and  averagingCount.</para><para>Default value: Normal</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns whether the signal is fully defined by every single call to initiate, committing all the properties, used or whether  the limited configuration change is to be used.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetLimitedConfigurationChange(string selectorString,out RFmxGsmMXLimitedConfigurationChange value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                int outValue;
                int retVal = Properties.GetInt(RFmxGsmMXPropertyId.LimitedConfigurationChange, convertedSelectorString, out outValue);
                // The mode comes back as an unchecked enum cast from the driver's int.
                value = (RFmxGsmMXLimitedConfigurationChange) outValue;
                return retVal;
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets whether the signal is fully defined by every single call to initiate, committing all the properties,  or uses a limited configuration change.  The limited configuration change does not include any TSC that requires modulation, or changes in timeslot or multiframe timing.  If limited configuration change is specified and a change in these properties is attempted, the usage of limited  configuration change will need to be turned off and then turned on again to get the correct result once the initial change  is committed.  Set limitedConfigurationChange to ON when the application is sweeping only arfcn, band, linkDirection,  acquisitionType, WFMAveragingEnable and  averagingCount.</para><para>Default value: Normal</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Specifies whether the signal is fully defined by every single call to initiate, committing all the properties, used or whether  the limited configuration change is to be used.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetLimitedConfigurationChange(string selectorString,RFmxGsmMXLimitedConfigurationChange value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // Only the mode is written. Turning it off and on again, as the summary describes,
                // takes two separate calls.
                return Properties.SetInt(RFmxGsmMXPropertyId.LimitedConfigurationChange, convertedSelectorString, (int) value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Gets the timing advance of the active slot.  Use this property to accommodate the timing offset of the active  slot due to range uncertainty of mobile stations. While transmitting information to a base station, a mobile station  must transmit some information ahead of time to cancel out the propagation delay between the mobile station and base  station. This is called timing advance.  The GMSK measurement and the EVM and phase error of 8PSK measurement accommodate a timing advance of 63 quarter bit  periods. The power measurements can accommodate up to ±252 quarter bit periods.  This property accommodates  the extra inherent latency of the acquisition blocks to support the timing advances in this range.</para><para>Default value: 0</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the timing advance of the active slot.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetTimingAdvance(string selectorString,out int value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The timing advance comes back as a plain int in quarter bit periods, as the
                // summary states.
                return Properties.GetInt(RFmxGsmMXPropertyId.TimingAdvance, convertedSelectorString, out value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets the timing advance of the active slot.  Use this property to accommodate the timing offset of the active  slot due to range uncertainty of mobile stations. While transmitting information to a base station, a mobile station  must transmit some information ahead of time to cancel out the propagation delay between the mobile station and base  station. This is called timing advance.  The GMSK measurement and the EVM and phase error of 8PSK measurement accommodate a timing advance of 63 quarter bit  periods. The power measurements can accommodate up to ±252 quarter bit periods.  This property accommodates  the extra inherent latency of the acquisition blocks to support the timing advances in this range.</para><para>Default value: 0</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Specifies the timing advance of the active slot.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetTimingAdvance(string selectorString,int value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The value is passed without any range check on this side. A value outside what
                // the measurements accept comes back only through the return code.
                return Properties.SetInt(RFmxGsmMXPropertyId.TimingAdvance, convertedSelectorString, value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>This method returns all the named results in the current signal configuration. The defaultResultExists   parameter returns a boolean indicating existence of default result.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="resultNames">Returns a array of all the named results that exist in the current  signal configuration.</param>
        /// <param name="defaultResultExists">Returns whether the default result exists as a part of current signal configuration.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetAllNamedResultNames(string selectorString,out string[] resultNames,out bool defaultResultExists)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, SignalConfigurationName);
                // Both outputs come from the impl in one call, so the names and the default-result
                // flag describe the same moment.
                return Impl.GetAllNamedResultNames(convertedSelectorString,out resultNames,out defaultResultExists);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Not supported.</para><para>Configures the reference level units for the measurement.</para><para>Default value: DBM </para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="referenceLevelUnits">Specifies the reference level units.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int ConfigureReferenceLevelUnits(string selectorString,RFmxGsmMXReferenceLevelUnits referenceLevelUnits)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, SignalConfigurationName);
                // EditorBrowsable(Never) only hides this method from editor completion. It stays
                // public and still forwards the cast units value to the impl.
                return Impl.ConfigureReferenceLevelUnits(convertedSelectorString,(int) referenceLevelUnits);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
		
		/// <summary>
        /// <para>Gets a comma-separated list of RF ports. It can  include instrument names and channel lists in the form of &lt;instrument alias&gt;/&lt;port number&gt;. Using an empty string indicates the default device.</para><para>If you use RFmxInstr, refer to  instrument names and port numbers in-formation.</para><para>Using an empty string selects the RF IN port on the default device.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the comma-separated list of ports.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetSelectedPorts(string selectorString,out string value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The port list comes back exactly as GetString returned it.
                return Properties.GetString(RFmxGsmMXPropertyId.SelectedPorts, convertedSelectorString, out value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para>Sets a comma-separated list of RF ports. It can  include instrument names and channel lists in the form of &lt;instrument alias&gt;/&lt;port number&gt;. Using an empty string indicates the default device.</para><para>If you use RFmxInstr, refer to  instrument names and port numbers in-formation.</para><para>Using an empty string selects the RF IN port on the default device.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Specifies the comma-separated list of ports.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetSelectedPorts(string selectorString,string value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // A null list throws before the write. Any non-null string is passed on as the
                // port list.
                RFmxGsmMXParameterCheck.ValidateNotNull(value, "value");
                return Properties.SetString(RFmxGsmMXPropertyId.SelectedPorts, convertedSelectorString, value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
		
		/// <summary>
        /// <para> Gets the headroom to add to the maximum power of the expected waveform.</para><para>Units: dB</para><para>Default value: 1.0 dB</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">Returns the headroom to add to the maximum power of the expected waveform.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int GetReferenceLevelHeadroom(string selectorString,out double value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The headroom comes back as the stored double.
                return Properties.GetDouble(RFmxGsmMXPropertyId.ReferenceLevelHeadroom, convertedSelectorString, out value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
        

        /// <summary>
        /// <para> Sets the headroom to add to the maximum power of the expected waveform.</para><para>Units: dB</para><para>Default value: 1.0 dB</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="value">The headroom to add to the maximum power of the expected waveform.</param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int SetReferenceLevelHeadroom(string selectorString,double value)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, _signalConfigurationName);
                // The headroom passes unchanged. It does not alter the stored ReferenceLevel.
                return Properties.SetDouble(RFmxGsmMXPropertyId.ReferenceLevelHeadroom, convertedSelectorString, value);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }
		
		/// <summary>
        /// <para>Analyzes I/Q waveform for Gsm  measurements.</para>
        /// </summary>
        /// <param name="selectorString">Identifies a RFmx Gsm signal configuration on which to operate.</param>
        /// <param name="resultName">This parameter accepts the result name. </param>
        /// <param name="iq">Specifies the array of  complex scalar values that are to be analyzed.</param>
        /// <param name="reset">Specifies whether to reset the averaging, results, and  timeout values.</param>
        /// <param name="reserved">Specifies whether averaging is done for the measurement across multiple  Initiate. </param>
        /// <returns>A negative number is returned if an error occurs. Call the GetError function to get the error code and error description. A positive value is a warning. Call the GetError function to get the warning code and warning description. Zero indicates success.</returns>
        public int AnalyzeIQ1Waveform(string selectorString,string resultName,ComplexWaveform<ComplexSingle> iq,bool reset,long reserved)
        {
            try
            {
                SessionFunctionLock.EnterReadLock();
                string convertedSelectorString = RFmxGsmMXParameterCheck.ValidateAndUpdateSelectorString(selectorString, SignalConfigurationName);
                // A null result name throws after the selector check and before the impl call.
                RFmxGsmMXParameterCheck.ValidateNotNull(resultName, "resultName");
                // iq and reserved are passed to the impl as given. Unlike the obsolete AnalyzeIQ,
                // no averaging flag comes back.
                return Impl.AnalyzeIQ1Waveform(convertedSelectorString,resultName,iq,reset,reserved);
            }
            finally
            {
                SessionFunctionLock.ExitReadLock();
            }
            
        }        
    }

}
