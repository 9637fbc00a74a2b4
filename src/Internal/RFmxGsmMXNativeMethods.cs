/*
 * Binds managed code to the exported functions of the native GSM measurement library and hides the
 * process bitness from the callers. Each export is declared twice with identical signatures, once
 * with a managed name ending in 32 and once ending in 64. Each internal wrapper checks the cached
 * IsSixtyFourBitProcess flag and forwards to one member of the pair. Wrappers also adapt values at
 * the boundary: bool flags become 0 or 1 ints, int completion flags come back as bool, arrays are
 * pinned for pointer parameters, and strings of unknown length are read by calling the export
 * twice, first to learn a size and then to fill a buffer. Every wrapper returns an int it received
 * from a native call, without translating it, so error handling stays with the callers.
 */
namespace NationalInstruments.RFmx.GsmMX.Internal
{
    using NationalInstruments.RFmx.InstrMX.Internal;
    using System;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Text;

    /// <summary>
    /// Under code access security this attribute removes the runtime's permission stack walk for
    /// unmanaged code on each call into the exports declared here. The class is static and
    /// internal, so it is not part of the public surface. The extern declarations are private, so
    /// code outside the class reaches them only through the wrappers in the lower region.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static class RFmxGsmMXNativeMethods
    {
        #region Nimi Strings

        /// <summary>
        /// DllImport needs a compile-time constant, which is why this is const and not static
        /// readonly. Every extern whose managed name ends in 32 takes its library name from this
        /// constant, and every one ending in 64 takes it from the next one.
        /// </summary>
        private const string NativeDllName32 = "niRFmxGSM.dll";
        /// <summary>
        /// Holds the same file name as the 32-bit constant, so both halves of each pair bind to one
        /// library name and differ only in the managed method they expose. Which binary the process
        /// actually loads depends on how the runtime resolves that name for the running process.
        /// Changing one of the two values retargets exactly one half of every pair.
        /// </summary>
        private const string NativeDllName64 = "niRFmxGSM.dll";

        #endregion

        #region Common to Measurements

        /// <summary>
        /// EntryPoint names the exported symbol, so the managed name can carry a 32 or 64 suffix
        /// while both members of the pair bind to the same export. Renaming a managed method does
        /// not affect binding. Any change to the EntryPoint text makes the first call throw
        /// EntryPointNotFoundException, because binding is resolved lazily on first use. No CharSet
        /// is given, so each string parameter is marshalled with the default ANSI encoding as a
        /// null-terminated copy.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_AbortMeasurements", CallingConvention = CallingConvention.StdCall)]
        private static extern int AbortMeasurements32(RFmxInstrMXHandle instrumentHandle, string selectorString);

        /// <summary>
        /// The 64 twin must match its 32 sibling exactly in parameter order and types, because the
        /// wrapper passes the same argument list to whichever one it picks. A mismatch in one half
        /// shows up only on processes of that bitness.
        /// </summary>
        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_AbortMeasurements", CallingConvention = CallingConvention.StdCall)]
        private static extern int AbortMeasurements64(RFmxInstrMXHandle instrumentHandle, string selectorString);

        /// <summary>
        /// referenceLevel is an out double. The marshaller passes the address of the wrapper's out
        /// variable, and the native function writes the result there. The interval travels by value
        /// as a double.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_AutoLevel", CallingConvention = CallingConvention.StdCall)]
        private static extern int AutoLevel32(RFmxInstrMXHandle instrumentHandle, string selectorString, double measurementIntervalS, out double referenceLevel);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_AutoLevel", CallingConvention = CallingConvention.StdCall)]
        private static extern int AutoLevel64(RFmxInstrMXHandle instrumentHandle, string selectorString, double measurementIntervalS, out double referenceLevel);

        /// <summary>
        /// The enable flag is declared as int, not bool, and its wrapper takes an int too, so the
        /// value crosses the boundary unconverted. Contrast the trigger exports further down, whose
        /// wrappers accept bool and convert it with Convert.ToInt32.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CfgAutoTSCDetectionEnabled", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureAutoTSCDetectionEnabled32(RFmxInstrMXHandle instrumentHandle, string selectorString, int autoTscDetectionEnabled);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CfgAutoTSCDetectionEnabled", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureAutoTSCDetectionEnabled64(RFmxInstrMXHandle instrumentHandle, string selectorString, int autoTscDetectionEnabled);

        /// <summary>
        /// Band crosses as a plain int. Its meaning is defined by the native side; this layer does
        /// not validate it.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CfgBand", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureBand32(RFmxInstrMXHandle instrumentHandle, string selectorString, int band);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CfgBand", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureBand64(RFmxInstrMXHandle instrumentHandle, string selectorString, int band);

        /// <summary>
        /// The synchronization type is another plain int enumeration value, passed by value after
        /// the selector string.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CfgBurstSynchronizationType", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureBurstSynchronizationType32(RFmxInstrMXHandle instrumentHandle, string selectorString, int burstSyncType);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CfgBurstSynchronizationType", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureBurstSynchronizationType64(RFmxInstrMXHandle instrumentHandle, string selectorString, int burstSyncType);

        /// <summary>
        /// Takes link direction, band and channel number as three ints in that order. Because all
        /// three share a type, swapping two of them at a call site still compiles, so the argument
        /// order has to be checked by eye against this declaration.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CfgFrequencyARFCN", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureFrequencyArfcn32(RFmxInstrMXHandle instrumentHandle, string selectorString, int linkDirection, int band, int arfcn);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CfgFrequencyARFCN", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureFrequencyArfcn64(RFmxInstrMXHandle instrumentHandle, string selectorString, int linkDirection, int band, int arfcn);

        /// <summary>
        /// Carries two ANSI strings: the selector first, then the edge source. The edge is an int,
        /// the delay is a double, and enableTrigger is an int here. The wrapper receives
        /// enableTrigger as a bool and converts it, giving 1 for true and 0 for false.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CfgDigitalEdgeTrigger", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureDigitalEdgeTrigger32(RFmxInstrMXHandle instrumentHandle, string selectorString, string digitalEdgeSource, int digitalEdge, double triggerDelay, int enableTrigger);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CfgDigitalEdgeTrigger", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureDigitalEdgeTrigger64(RFmxInstrMXHandle instrumentHandle, string selectorString, string digitalEdgeSource, int digitalEdge, double triggerDelay, int enableTrigger);

        /// <summary>
        /// A single double after the selector. ConfigureRF further down carries the same value
        /// together with frequency and reference level in one call.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CfgExternalAttenuation", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureExternalAttenuation32(RFmxInstrMXHandle instrumentHandle, string selectorString, double externalAttenuation);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CfgExternalAttenuation", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureExternalAttenuation64(RFmxInstrMXHandle instrumentHandle, string selectorString, double externalAttenuation);

        /// <summary>
        /// Centre frequency crosses by value as a double. ConfigureFrequencyArfcn and ConfigureRF
        /// are the other declared exports that take frequency-related inputs.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CfgFrequency", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureFrequency32(RFmxInstrMXHandle instrumentHandle, string selectorString, double centerFrequency);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CfgFrequency", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureFrequency64(RFmxInstrMXHandle instrumentHandle, string selectorString, double centerFrequency);

        /// <summary>
        /// Native parameter order is source, slope, level, delay, quiet-time mode, quiet time,
        /// level type, enable. The wrapper's own list puts level before slope and reorders them
        /// when forwarding. Do not line this declaration up with the wrapper by position.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CfgIQPowerEdgeTrigger", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureIQPowerEdgeTrigger32(RFmxInstrMXHandle instrumentHandle, string selectorString, string iqPowerEdgeSource, int iqPowerEdgeSlope, double iqPowerEdgeLevel, double triggerDelay, int minQuietTimeMode, double minQuietTime, int iqPowerEdgeTriggerLevelType, int enableTrigger);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CfgIQPowerEdgeTrigger", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureIQPowerEdgeTrigger64(RFmxInstrMXHandle instrumentHandle, string selectorString, string iqPowerEdgeSource, int iqPowerEdgeSlope, double iqPowerEdgeLevel, double triggerDelay, int minQuietTimeMode, double minQuietTime, int iqPowerEdgeTriggerLevelType, int enableTrigger);

        /// <summary>
        /// Link direction is a plain int. The same kind of value also appears as the first int of
        /// the ARFCN exports.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CfgLinkDirection", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureLinkDirection32(RFmxInstrMXHandle instrumentHandle, string selectorString, int linkDirection);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CfgLinkDirection", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureLinkDirection64(RFmxInstrMXHandle instrumentHandle, string selectorString, int linkDirection);

        /// <summary>
        /// The number of timeslots crosses as an int by value. Nothing in this layer checks its
        /// range.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CfgNumberOfTimeslots", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureNumberOfTimeslots32(RFmxInstrMXHandle instrumentHandle, string selectorString, int numberOfTimeslots);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CfgNumberOfTimeslots", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureNumberOfTimeslots64(RFmxInstrMXHandle instrumentHandle, string selectorString, int numberOfTimeslots);

        /// <summary>
        /// The power control level crosses as an int by value after the selector string.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CfgPowerControlLevel", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigurePowerControlLevel32(RFmxInstrMXHandle instrumentHandle, string selectorString, int powerControlLevel);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CfgPowerControlLevel", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigurePowerControlLevel64(RFmxInstrMXHandle instrumentHandle, string selectorString, int powerControlLevel);

        /// <summary>
        /// The reference level is a double. Its units are set separately through the
        /// CfgReferenceLevelUnits export declared near the end of the region.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CfgReferenceLevel", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureReferenceLevel32(RFmxInstrMXHandle instrumentHandle, string selectorString, double referenceLevel);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CfgReferenceLevel", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureReferenceLevel64(RFmxInstrMXHandle instrumentHandle, string selectorString, double referenceLevel);

        /// <summary>
        /// Three doubles in a row: centre frequency, reference level, external attenuation. As with
        /// the ARFCN call, neighbours of the same type mean that a swapped argument compiles
        /// without any warning.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CfgRF", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureRF32(RFmxInstrMXHandle instrumentHandle, string selectorString, double centerFrequency, double referenceLevel, double externalAttenuation);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CfgRF", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureRF64(RFmxInstrMXHandle instrumentHandle, string selectorString, double centerFrequency, double referenceLevel, double externalAttenuation);

        /// <summary>
        /// Three ints in the order modulation type, burst type, filter width. They share a type, so
        /// the compiler cannot catch a transposition between them.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CfgSignalType", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureSignalType32(RFmxInstrMXHandle instrumentHandle, string selectorString, int modulationType, int burstType, int hbFilterWidth);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CfgSignalType", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureSignalType64(RFmxInstrMXHandle instrumentHandle, string selectorString, int modulationType, int burstType, int hbFilterWidth);

        /// <summary>
        /// Only a delay and an enable flag follow the selector. The enable flag is an int here and
        /// a bool in the wrapper.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CfgSoftwareEdgeTrigger", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureSoftwareEdgeTrigger32(RFmxInstrMXHandle instrumentHandle, string selectorString, double triggerDelay, int enableTrigger);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CfgSoftwareEdgeTrigger", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureSoftwareEdgeTrigger64(RFmxInstrMXHandle instrumentHandle, string selectorString, double triggerDelay, int enableTrigger);

        /// <summary>
        /// The training sequence code crosses as an int. The ModAcc fetches further down can report
        /// a detected one back.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CfgTSC", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureTSC32(RFmxInstrMXHandle instrumentHandle, string selectorString, int tsc);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CfgTSC", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureTSC64(RFmxInstrMXHandle instrumentHandle, string selectorString, int tsc);

        /// <summary>
        /// done arrives as an out int. The wrapper reads it into a local and turns it into a bool,
        /// because an out bool argument cannot bind to an out int parameter.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CheckMeasurementStatus", CallingConvention = CallingConvention.StdCall)]
        private static extern int CheckMeasurementStatus32(RFmxInstrMXHandle instrumentHandle, string selectorString, out int done);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CheckMeasurementStatus", CallingConvention = CallingConvention.StdCall)]
        private static extern int CheckMeasurementStatus64(RFmxInstrMXHandle instrumentHandle, string selectorString, out int done);

        /// <summary>
        /// Both clear exports take just the handle and a selector string. Which results are cleared
        /// is decided by that string on the native side.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ClearAllNamedResults", CallingConvention = CallingConvention.StdCall)]
        private static extern int ClearAllNamedResults32(RFmxInstrMXHandle instrumentHandle, string selectorString);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ClearAllNamedResults", CallingConvention = CallingConvention.StdCall)]
        private static extern int ClearAllNamedResults64(RFmxInstrMXHandle instrumentHandle, string selectorString);

        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ClearNamedResult", CallingConvention = CallingConvention.StdCall)]
        private static extern int ClearNamedResult32(RFmxInstrMXHandle instrumentHandle, string selectorString);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ClearNamedResult", CallingConvention = CallingConvention.StdCall)]
        private static extern int ClearNamedResult64(RFmxInstrMXHandle instrumentHandle, string selectorString);

        /// <summary>
        /// Unlike most exports, this one has no selector string. Two ANSI signal names follow the
        /// handle, in the order old name, then new name.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CloneSignalConfiguration", CallingConvention = CallingConvention.StdCall)]
        private static extern int CloneSignalConfiguration32(RFmxInstrMXHandle instrumentHandle, string oldSignalName, string newSignalName);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CloneSignalConfiguration", CallingConvention = CallingConvention.StdCall)]
        private static extern int CloneSignalConfiguration64(RFmxInstrMXHandle instrumentHandle, string oldSignalName, string newSignalName);

        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_Commit", CallingConvention = CallingConvention.StdCall)]
        private static extern int Commit32(RFmxInstrMXHandle instrumentHandle, string selectorString);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_Commit", CallingConvention = CallingConvention.StdCall)]
        private static extern int Commit64(RFmxInstrMXHandle instrumentHandle, string selectorString);

        /// <summary>
        /// Takes a signal name where most exports take a selector string. Delete below has the same
        /// shape.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CreateSignalConfiguration", CallingConvention = CallingConvention.StdCall)]
        private static extern int CreateSignalConfiguration32(RFmxInstrMXHandle instrumentHandle, string signalName);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CreateSignalConfiguration", CallingConvention = CallingConvention.StdCall)]
        private static extern int CreateSignalConfiguration64(RFmxInstrMXHandle instrumentHandle, string signalName);

        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_DeleteSignalConfiguration", CallingConvention = CallingConvention.StdCall)]
        private static extern int DeleteSignalConfiguration32(RFmxInstrMXHandle instrumentHandle, string signalName);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_DeleteSignalConfiguration", CallingConvention = CallingConvention.StdCall)]
        private static extern int DeleteSignalConfiguration64(RFmxInstrMXHandle instrumentHandle, string signalName);

        /// <summary>
        /// Takes the handle and selector only. The trigger exports above carry an enable int that
        /// can also switch a trigger off.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_DisableTrigger", CallingConvention = CallingConvention.StdCall)]
        private static extern int DisableTrigger32(RFmxInstrMXHandle instrumentHandle, string selectorString);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_DisableTrigger", CallingConvention = CallingConvention.StdCall)]
        private static extern int DisableTrigger64(RFmxInstrMXHandle instrumentHandle, string selectorString);

        /// <summary>
        /// The trailing 32 or 64 is the bitness suffix appended after the export's type name. F6432
        /// is the 32-bit declaration of the F64 getter, and F6464 below is its 64-bit twin. The
        /// same naming applies to the I32 getters and to every setter.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_GetAttributeF64", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetAttributeF6432(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, out double attrVal);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_GetAttributeF64", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetAttributeF6464(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, out double attrVal);

        /// <summary>
        /// attributeID selects the attribute, and its int value comes back through an out int. The
        /// same ID space is shared by the F64, F32 and string accessors.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_GetAttributeI32", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetAttributeI3232(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, out int attrVal);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_GetAttributeI32", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetAttributeI3264(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, out int attrVal);

        /// <summary>
        /// The size comes before the buffer here. The wrapper first calls this with 0 and null to
        /// learn the length from the return value, then calls it again with a StringBuilder of that
        /// capacity. A StringBuilder is marshalled as an in-out ANSI character buffer, limited by
        /// its capacity.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_GetAttributeString", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetAttributeString32(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeIdentifier, int arraySize, StringBuilder attrVal);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_GetAttributeString", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetAttributeString64(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeIdentifier, int arraySize, StringBuilder attrVal);

        /// <summary>
        /// errorCode is an out int, filled on every call, including the sizing call with a zero
        /// size and a null buffer. The size-then-buffer order matches the string attribute getter.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_GetError", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetError32(RFmxInstrMXHandle instrumentHandle, out int errorCode, int errorDescriptionBufferSize, StringBuilder errorDescription);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_GetError", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetError64(RFmxInstrMXHandle instrumentHandle, out int errorCode, int errorDescriptionBufferSize, StringBuilder errorDescription);

        /// <summary>
        /// Takes the error code as an input instead of reporting one. It uses the same
        /// size-then-buffer pair, so the wrapper applies the same two-call sequence.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_GetErrorString", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetErrorString32(RFmxInstrMXHandle instrumentHandle, int errorCode, int errorDescriptionBufferSize, StringBuilder errorDescription);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_GetErrorString", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetErrorString64(RFmxInstrMXHandle instrumentHandle, int errorCode, int errorDescriptionBufferSize, StringBuilder errorDescription);

        /// <summary>
        /// resultName is a second ANSI string after the selector. The two AnalyzeIQ exports at the
        /// end also take a result name in that position.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_Initiate", CallingConvention = CallingConvention.StdCall)]
        private static extern int Initiate32(RFmxInstrMXHandle instrumentHandle, string selectorString, string resultName);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_Initiate", CallingConvention = CallingConvention.StdCall)]
        private static extern int Initiate64(RFmxInstrMXHandle instrumentHandle, string selectorString, string resultName);

        /// <summary>
        /// Enabled and count are both ints. The wrapper takes the enabled flag as an int too, so no
        /// bool conversion happens for averaging.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ModAccCfgAveraging", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccConfigureAveraging32(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ModAccCfgAveraging", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccConfigureAveraging64(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount);

        /// <summary>
        /// The droop compensation flag crosses as an int, and its wrapper also takes an int, so
        /// callers choose the numeric value directly.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ModAccCfgDroopCompensationEnabled", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccConfigureDroopCompensationEnabled32(RFmxInstrMXHandle instrumentHandle, string selectorString, int droopCompensationEnabled);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ModAccCfgDroopCompensationEnabled", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccConfigureDroopCompensationEnabled64(RFmxInstrMXHandle instrumentHandle, string selectorString, int droopCompensationEnabled);

        /// <summary>
        /// Declared unsafe because the bits buffer is a raw sbyte pointer. A raw pointer is passed
        /// as an address only, with no copying or sizing by the marshaller. The native side sees
        /// just that address and the arraySize count, and actualArraySize comes back as an out int.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ModAccFetchDemodulatedBits", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int ModAccFetchDemodulatedBits32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, sbyte* dataPointer, int arraySize, out int actualArraySize);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ModAccFetchDemodulatedBits", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int ModAccFetchDemodulatedBits64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, sbyte* dataPointer, int arraySize, out int actualArraySize);

        /// <summary>
        /// Single-value form: one out int after the timeout. The array form below returns several
        /// values through a caller-supplied buffer.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ModAccFetchDetectedTSC", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccFetchDetectedTSC32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out int detectedTSC);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ModAccFetchDetectedTSC", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccFetchDetectedTSC64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out int detectedTSC);

        /// <summary>
        /// Here the buffer is a managed int[] marked [Out] instead of a pointer, so the marshaller
        /// handles the array and the wrapper needs no fixed block. arraySize is still passed
        /// separately and is not derived from the array's Length.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ModAccFetchDetectedTSCArray", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccFetchDetectedTSCArray32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out] int[] detectedTSC, int arraySize, out int actualArraySize);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ModAccFetchDetectedTSCArray", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccFetchDetectedTSCArray64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out] int[] detectedTSC, int arraySize, out int actualArraySize);

        /// <summary>
        /// Seven outputs follow the timeout: six doubles, then one int, in the order listed. The
        /// wrapper passes them by position, so their order here and in the wrapper must match.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ModAccFetchEVM", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccFetchEVM32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanRmsEvm, out double maximumRmsEvm, out double meanPeakEvm, out double maximumPeakEvm, out double ninetyFifthPercentileEvm, out double meanFrequencyError, out int peakEvmSymbol);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ModAccFetchEVM", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccFetchEVM64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanRmsEvm, out double maximumRmsEvm, out double meanPeakEvm, out double maximumPeakEvm, out double ninetyFifthPercentileEvm, out double meanFrequencyError, out int peakEvmSymbol);

        /// <summary>
        /// Two out doubles, mean then maximum. The magnitude and phase error fetches that follow
        /// use the same mean-then-maximum shape.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ModAccFetchEVMAmplitudeDroop", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccFetchEVMAmplitudeDroop32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanAmplitudeDroop, out double maximumAmplitudeDroop);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ModAccFetchEVMAmplitudeDroop", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccFetchEVMAmplitudeDroop64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanAmplitudeDroop, out double maximumAmplitudeDroop);

        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ModAccFetchEVMMagnitudeError", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccFetchEVMMagnitudeError32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanMagnitudeError, out double maximumMagnitudeError);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ModAccFetchEVMMagnitudeError", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccFetchEVMMagnitudeError64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanMagnitudeError, out double maximumMagnitudeError);

        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ModAccFetchEVMPhaseError", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccFetchEVMPhaseError32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanPhaseError, out double maximumPhaseError);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ModAccFetchEVMPhaseError", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccFetchEVMPhaseError64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanPhaseError, out double maximumPhaseError);

        /// <summary>
        /// Two out doubles, x0 and dx, come before the float pointer. The same x0, dx, pointer,
        /// size and actual-size tail is shared by the magnitude error and phase error trace exports
        /// below. The float pointer needs the wrapper's fixed block to stay valid.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ModAccFetchEVMTrace", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int ModAccFetchEVMTrace32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, float* dataPointer, int arraySize, out int actualArraySize);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ModAccFetchEVMTrace", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int ModAccFetchEVMTrace64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, float* dataPointer, int arraySize, out int actualArraySize);

        /// <summary>
        /// Four out doubles after the timeout, in the order listed. Each is written through the
        /// address of the wrapper's out variable.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ModAccFetchIQImpairments", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccFetchIQImpairments32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanIQGainImbalance, out double maximumIQGainImbalance, out double meanIQOriginOffset, out double maximumIQOriginOffset);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ModAccFetchIQImpairments", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccFetchIQImpairments64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanIQGainImbalance, out double maximumIQGainImbalance, out double meanIQOriginOffset, out double maximumIQOriginOffset);

        /// <summary>
        /// Same layout as the EVM trace export. Only the EntryPoint differs, so copying one of
        /// these declarations to make another means editing just that string and the names.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ModAccFetchMagnitudeErrorTrace", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int ModAccFetchMagnitudeErrorTrace32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, float* dataPointer, int arraySize, out int actualArraySize);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ModAccFetchMagnitudeErrorTrace", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int ModAccFetchMagnitudeErrorTrace64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, float* dataPointer, int arraySize, out int actualArraySize);

        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ModAccFetchPhaseErrorTrace", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int ModAccFetchPhaseErrorTrace32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, float* dataPointer, int arraySize, out int actualArraySize);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ModAccFetchPhaseErrorTrace", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int ModAccFetchPhaseErrorTrace64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, float* dataPointer, int arraySize, out int actualArraySize);

        /// <summary>
        /// Six outputs: five doubles, then an int, in the order listed. It shares the mean
        /// frequency error output with the EVM fetch, but at a different position.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ModAccFetchPFER", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccFetchPfer32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanRmsPhaseError, out double maximumRmsPhaseError, out double meanPeakPhaseError, out double maximumPeakPhaseError, out double meanFrequencyError, out int peakSymbol);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ModAccFetchPFER", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccFetchPfer64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanRmsPhaseError, out double maximumRmsPhaseError, out double meanPeakPhaseError, out double maximumPeakPhaseError, out double meanFrequencyError, out int peakSymbol);

        /// <summary>
        /// ORFS averaging takes a third int, the averaging type, which the ModAcc averaging export
        /// does not have. PVT averaging below has the same three-int shape.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ORFSCfgAveraging", CallingConvention = CallingConvention.StdCall)]
        private static extern int OrfsConfigureAveraging32(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount, int averagingType);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ORFSCfgAveraging", CallingConvention = CallingConvention.StdCall)]
        private static extern int OrfsConfigureAveraging64(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount, int averagingType);

        /// <summary>
        /// Mixed types in the order double, int, double. The include flag sits between start and
        /// stop, so a caller cannot swap start and stop with the flag by mistake without a compile
        /// error, but start and stop can be swapped with each other.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ORFSCfgEvaluationSymbols", CallingConvention = CallingConvention.StdCall)]
        private static extern int OrfsConfigureEvaluationSymbols32(RFmxInstrMXHandle instrumentHandle, string selectorString, double evaluationSymbolsStart, int evaluationSymbolsIncludeTsc, double evaluationSymbolsStop);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ORFSCfgEvaluationSymbols", CallingConvention = CallingConvention.StdCall)]
        private static extern int OrfsConfigureEvaluationSymbols64(RFmxInstrMXHandle instrumentHandle, string selectorString, double evaluationSymbolsStart, int evaluationSymbolsIncludeTsc, double evaluationSymbolsStop);

        /// <summary>
        /// The measurement type crosses as an int by value after the selector string.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ORFSCfgMeasurementType", CallingConvention = CallingConvention.StdCall)]
        private static extern int OrfsConfigureMeasurementType32(RFmxInstrMXHandle instrumentHandle, string selectorString, int measurementType);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ORFSCfgMeasurementType", CallingConvention = CallingConvention.StdCall)]
        private static extern int OrfsConfigureMeasurementType64(RFmxInstrMXHandle instrumentHandle, string selectorString, int measurementType);

        /// <summary>
        /// The noise compensation flag crosses as an int, and its wrapper also takes an int, with
        /// no bool conversion.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ORFSCfgNoiseCompensationEnabled", CallingConvention = CallingConvention.StdCall)]
        private static extern int OrfsConfigureNoiseCompensationEnabled32(RFmxInstrMXHandle instrumentHandle, string selectorString, int noiseCompensationEnabled);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ORFSCfgNoiseCompensationEnabled", CallingConvention = CallingConvention.StdCall)]
        private static extern int OrfsConfigureNoiseCompensationEnabled64(RFmxInstrMXHandle instrumentHandle, string selectorString, int noiseCompensationEnabled);

        /// <summary>
        /// The offset frequency mode crosses as an int by value. The custom offset arrays below are
        /// set through separate exports.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ORFSCfgOffsetFrequencyMode", CallingConvention = CallingConvention.StdCall)]
        private static extern int OrfsConfigureOffsetFrequencyMode32(RFmxInstrMXHandle instrumentHandle, string selectorString, int offsetFrequencyMode);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ORFSCfgOffsetFrequencyMode", CallingConvention = CallingConvention.StdCall)]
        private static extern int OrfsConfigureOffsetFrequencyMode64(RFmxInstrMXHandle instrumentHandle, string selectorString, int offsetFrequencyMode);

        /// <summary>
        /// [In] marks the float[] as input-only, so the marshaller does not copy it back after the
        /// call. arraySize travels separately and is not tied to the array's Length by this
        /// declaration.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ORFSCfgModulationCustomOffsetFrequencyArray", CallingConvention = CallingConvention.StdCall)]
        private static extern int OrfsConfigureModulationCustomOffsetFrequencyArray32(RFmxInstrMXHandle instrumentHandle, string selectorString, [In] float[] modulationCustomOffsetFrequency, int arraySize);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ORFSCfgModulationCustomOffsetFrequencyArray", CallingConvention = CallingConvention.StdCall)]
        private static extern int OrfsConfigureModulationCustomOffsetFrequencyArray64(RFmxInstrMXHandle instrumentHandle, string selectorString, [In] float[] modulationCustomOffsetFrequency, int arraySize);

        /// <summary>
        /// Same shape as the modulation custom offset export. Only the EntryPoint and the parameter
        /// name differ.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ORFSCfgSwitchingCustomOffsetFrequencyArray", CallingConvention = CallingConvention.StdCall)]
        private static extern int OrfsConfigureSwitchingCustomOffsetFrequencyArray32(RFmxInstrMXHandle instrumentHandle, string selectorString, [In] float[] switchingCustomOffsetFrequency, int arraySize);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ORFSCfgSwitchingCustomOffsetFrequencyArray", CallingConvention = CallingConvention.StdCall)]
        private static extern int OrfsConfigureSwitchingCustomOffsetFrequencyArray64(RFmxInstrMXHandle instrumentHandle, string selectorString, [In] float[] switchingCustomOffsetFrequency, int arraySize);

        /// <summary>
        /// Three float pointers share one arraySize and one actualArraySize, so that single count
        /// describes all three buffers. The wrapper pins all three before calling.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ORFSFetchModulationPowerTrace", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int OrfsFetchModulationPowerTrace32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, float* dataPointerOffsetFrequency, float* dataPointerAbsPower, float* dataPointerRelPower, int arraySize, out int actualArraySize);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ORFSFetchModulationPowerTrace", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int OrfsFetchModulationPowerTrace64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, float* dataPointerOffsetFrequency, float* dataPointerAbsPower, float* dataPointerRelPower, int arraySize, out int actualArraySize);

        /// <summary>
        /// One out double for carrier power, then four [Out] double arrays sharing one arraySize
        /// and one out actual size. The arrays are passed as managed arrays, not pointers, so no
        /// pinning block is needed in the wrapper.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ORFSFetchModulationResultsArray", CallingConvention = CallingConvention.StdCall)]
        private static extern int OrfsFetchModulationResultsArray32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double modulationCarrierPower, [Out] double[] lowerRelativePower, [Out] double[] upperRelativePower, [Out] double[] lowerAbsolutePower, [Out] double[] upperAbsolutePower, int arraySize, out int actualArraySize);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ORFSFetchModulationResultsArray", CallingConvention = CallingConvention.StdCall)]
        private static extern int OrfsFetchModulationResultsArray64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double modulationCarrierPower, [Out] double[] lowerRelativePower, [Out] double[] upperRelativePower, [Out] double[] lowerAbsolutePower, [Out] double[] upperAbsolutePower, int arraySize, out int actualArraySize);

        /// <summary>
        /// The parameter names differ from the modulation trace export, but only order and types
        /// reach the native call. The two trace exports are therefore interchangeable in shape.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ORFSFetchSwitchingPowerTrace", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int OrfsFetchSwitchingPowerTrace32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, float* offsetFrequency, float* absolutePower, float* relativePower, int arraySize, out int actualArraySize);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ORFSFetchSwitchingPowerTrace", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int OrfsFetchSwitchingPowerTrace64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, float* offsetFrequency, float* absolutePower, float* relativePower, int arraySize, out int actualArraySize);

        /// <summary>
        /// Same shape as the modulation results array export: one out carrier power, four [Out]
        /// arrays, and a shared size pair.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ORFSFetchSwitchingResultsArray", CallingConvention = CallingConvention.StdCall)]
        private static extern int OrfsFetchSwitchingResultsArray32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double switchingCarrierPower, [Out] double[] lowerRelativePower, [Out] double[] upperRelativePower, [Out] double[] lowerAbsolutePower, [Out] double[] upperAbsolutePower, int arraySize, out int actualArraySize);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ORFSFetchSwitchingResultsArray", CallingConvention = CallingConvention.StdCall)]
        private static extern int OrfsFetchSwitchingResultsArray64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double switchingCarrierPower, [Out] double[] lowerRelativePower, [Out] double[] upperRelativePower, [Out] double[] lowerAbsolutePower, [Out] double[] upperAbsolutePower, int arraySize, out int actualArraySize);

        /// <summary>
        /// Three ints, in the order enabled, count and averaging type, the same shape as the ORFS
        /// averaging export.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_PVTCfgAveraging", CallingConvention = CallingConvention.StdCall)]
        private static extern int PVTConfigureAveraging32(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount, int averagingType);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_PVTCfgAveraging", CallingConvention = CallingConvention.StdCall)]
        private static extern int PVTConfigureAveraging64(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount, int averagingType);

        /// <summary>
        /// Parameter names in an extern declaration play no part in binding, so the burst width
        /// name here differing from the 64 twin has no effect. The outputs are double, double, int,
        /// double, double, double, with the status int third.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_PVTFetchSlotMeasurement", CallingConvention = CallingConvention.StdCall)]
        private static extern int PVTFetchSlotMeasurement32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double slotAveragePower, out double slotBurstWidthS, out int slotMeasurementStatus, out double slotMaximumPower, out double slotMinimumPower, out double slotBurstThreshold);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_PVTFetchSlotMeasurement", CallingConvention = CallingConvention.StdCall)]
        private static extern int PVTFetchSlotMeasurement64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double slotAveragePower, out double slotBurstWidth, out int slotMeasurementStatus, out double slotMaximumPower, out double slotMinimumPower, out double slotBurstThreshold);

        /// <summary>
        /// Array form of the slot fetch: six [Out] arrays in the same order as the scalar outputs,
        /// the third being int[]. One arraySize covers all six.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_PVTFetchSlotMeasurementArray", CallingConvention = CallingConvention.StdCall)]
        private static extern int PVTFetchSlotMeasurementArray32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out] double[] slotAveragePower, [Out] double[] slotBurstWidth, [Out] int[] slotMeasurementStatus, [Out] double[] slotMaximumPower, [Out] double[] slotMinimumPower, [Out] double[] slotBurstThreshold, int arraySize, out int actualArraySize);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_PVTFetchSlotMeasurementArray", CallingConvention = CallingConvention.StdCall)]
        private static extern int PVTFetchSlotMeasurementArray64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out] double[] slotAveragePower, [Out] double[] slotBurstWidth, [Out] int[] slotMeasurementStatus, [Out] double[] slotMaximumPower, [Out] double[] slotMinimumPower, [Out] double[] slotBurstThreshold, int arraySize, out int actualArraySize);

        /// <summary>
        /// measurementStatus stays an int in the wrapper. Unlike CheckMeasurementStatus, it is not
        /// turned into a bool.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_PVTFetchMeasurementStatus", CallingConvention = CallingConvention.StdCall)]
        private static extern int PVTFetchMeasurementStatus32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out int measurementStatus);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_PVTFetchMeasurementStatus", CallingConvention = CallingConvention.StdCall)]
        private static extern int PVTFetchMeasurementStatus64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out int measurementStatus);

        /// <summary>
        /// x0 and dx come back as out doubles. Three float pointers follow in the order upper mask,
        /// signal power, lower mask, and the wrapper pins them in that same order.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_PVTFetchPowerTrace", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int PVTFetchPowerTrace32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, float* upperMask, float* signalPower, float* lowerMask, int arraySize, out int actualArraySize);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_PVTFetchPowerTrace", CallingConvention = CallingConvention.StdCall)]
        private static extern unsafe int PVTFetchPowerTrace64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, float* upperMask, float* signalPower, float* lowerMask, int arraySize, out int actualArraySize);

        /// <summary>
        /// Takes the handle and selector only. ResetAttribute below narrows the reset to one
        /// attribute ID.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ResetToDefault", CallingConvention = CallingConvention.StdCall)]
        private static extern int ResetToDefault32(RFmxInstrMXHandle instrumentHandle, string selectorString);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ResetToDefault", CallingConvention = CallingConvention.StdCall)]
        private static extern int ResetToDefault64(RFmxInstrMXHandle instrumentHandle, string selectorString);

        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ResetAttribute", CallingConvention = CallingConvention.StdCall)]
        private static extern int ResetAttribute32(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeIdentifier);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ResetAttribute", CallingConvention = CallingConvention.StdCall)]
        private static extern int ResetAttribute64(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeIdentifier);

        /// <summary>
        /// measurements is an int, so several selections combined in one int pass through
        /// untouched. enableTraces is an int here and a bool in the wrapper.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_SelectMeasurements", CallingConvention = CallingConvention.StdCall)]
        private static extern int SelectMeasurements32(RFmxInstrMXHandle instrumentHandle, string selectorString, int measurements, int enableTraces);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_SelectMeasurements", CallingConvention = CallingConvention.StdCall)]
        private static extern int SelectMeasurements64(RFmxInstrMXHandle instrumentHandle, string selectorString, int measurements, int enableTraces);

        /// <summary>
        /// The handle is the only parameter: no selector string and no timeout.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_SendSoftwareEdgeTrigger", CallingConvention = CallingConvention.StdCall)]
        private static extern int SendSoftwareEdgeTrigger32(RFmxInstrMXHandle instrumentHandle);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_SendSoftwareEdgeTrigger", CallingConvention = CallingConvention.StdCall)]
        private static extern int SendSoftwareEdgeTrigger64(RFmxInstrMXHandle instrumentHandle);

        /// <summary>
        /// The F64 setter takes the value by value as a double. The F32, I32 and string setters
        /// below differ only in the value's type.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_SetAttributeF64", CallingConvention = CallingConvention.StdCall)]
        private static extern int SetAttributeF6432(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, double attrVal);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_SetAttributeF64", CallingConvention = CallingConvention.StdCall)]
        private static extern int SetAttributeF6464(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, double attrVal);

        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_SetAttributeI32", CallingConvention = CallingConvention.StdCall)]
        private static extern int SetAttributeI3232(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, int attrVal);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_SetAttributeI32", CallingConvention = CallingConvention.StdCall)]
        private static extern int SetAttributeI3264(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, int attrVal);

        /// <summary>
        /// The value is an ANSI string marshalled by value after the attribute ID. A null managed
        /// string is passed as a null pointer.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_SetAttributeString", CallingConvention = CallingConvention.StdCall)]
        private static extern int SetAttributeString32(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, string attrVal);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_SetAttributeString", CallingConvention = CallingConvention.StdCall)]
        private static extern int SetAttributeString64(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, string attrVal);

        /// <summary>
        /// The managed name says Single where the export says F32. A C# float is a 4-byte
        /// single-precision value, matching that export's type suffix.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_GetAttributeF32", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetAttributeSingle32(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, out float attrVal);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_GetAttributeF32", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetAttributeSingle64(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, out float attrVal);

        /// <summary>
        /// Setter twin of the F32 getter. The float value is passed by value.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_SetAttributeF32", CallingConvention = CallingConvention.StdCall)]
        private static extern int SetAttributeSingle32(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, float attrVal);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_SetAttributeF32", CallingConvention = CallingConvention.StdCall)]
        private static extern int SetAttributeSingle64(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, float attrVal);

        /// <summary>
        /// The timeout is a double by value. It is the only parameter besides the handle and
        /// selector.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_WaitForMeasurementComplete", CallingConvention = CallingConvention.StdCall)]
        private static extern int WaitForMeasurementComplete32(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeoutS);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_WaitForMeasurementComplete", CallingConvention = CallingConvention.StdCall)]
        private static extern int WaitForMeasurementComplete64(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeoutS);

        /// <summary>
        /// Takes no instrument handle, only three ints and an out double, so the wrapper can be
        /// called without any session object.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CalculateFrequencyFromARFCN", CallingConvention = CallingConvention.StdCall)]
        private static extern int CalculateFrequencyFromArfcn32(int linkDirection, int band, int arfcn, out double centerFrequency);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CalculateFrequencyFromARFCN", CallingConvention = CallingConvention.StdCall)]
        private static extern int CalculateFrequencyFromArfcn64(int linkDirection, int band, int arfcn, out double centerFrequency);

        /// <summary>
        /// The samples travel as an [In] ComplexSingle[] with numberOfSamples given separately.
        /// reset and averagingDone are ints here, and the wrapper converts them to and from bool.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_AnalyzeIQ", CallingConvention = CallingConvention.StdCall)]
        private static extern int AnalyzeIQ32(RFmxInstrMXHandle instrumentHandle, string selectorString, string resultName, double x0, double dx, [In] ComplexSingle[] y, int numberOfSamples, int reset, out int averagingDone);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_AnalyzeIQ", CallingConvention = CallingConvention.StdCall)]
        private static extern int AnalyzeIQ64(RFmxInstrMXHandle instrumentHandle, string selectorString, string resultName, double x0, double dx, [In] ComplexSingle[] y, int numberOfSamples, int reset, out int averagingDone);

        /// <summary>
        /// The constellation buffer is an [Out] ComplexSingle[] array, not a pointer, so the
        /// wrapper does not pin it. arraySize and actualArraySize follow it in the usual order.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_ModAccFetchConstellationTrace", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccFetchConstellationTrace32(RFmxInstrMXHandle InstrHandle, string selectorString, double timeout, [Out] ComplexSingle[] constellation, int arraySize, out int actualArraySize);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_ModAccFetchConstellationTrace", CallingConvention = CallingConvention.StdCall)]
        private static extern int ModAccFetchConstellationTrace64(RFmxInstrMXHandle InstrHandle, string selectorString, double timeout, [Out] ComplexSingle[] constellation, int arraySize, out int actualArraySize);

        /// <summary>
        /// Here the buffer comes before its size, the reverse of the attribute string getter's
        /// order. It is followed by an out actual size and an out int flag for whether a default
        /// result exists.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_GetAllNamedResultNames", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetAllNamedResultNames32(RFmxInstrMXHandle instrumentHandle, string selectorString, StringBuilder resultNames, int resultNamesBufferSize, out int actualResultNamesSize, out int defaultResultExists);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_GetAllNamedResultNames", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetAllNamedResultNames64(RFmxInstrMXHandle instrumentHandle, string selectorString, StringBuilder resultNames, int resultNamesBufferSize, out int actualResultNamesSize, out int defaultResultExists);

        /// <summary>
        /// The reference level units value crosses as an int by value after the selector string.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_CfgReferenceLevelUnits", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureReferenceLevelUnits32(RFmxInstrMXHandle instrumentHandle, string selectorString, int referenceLevelUnits);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_CfgReferenceLevelUnits", CallingConvention = CallingConvention.StdCall)]
        private static extern int ConfigureReferenceLevelUnits64(RFmxInstrMXHandle instrumentHandle, string selectorString, int referenceLevelUnits);

        /// <summary>
        /// reserved is a long, so it is 64 bits wide on both bitnesses. reset is an int. Unlike
        /// AnalyzeIQ, this export has no averaging-done output.
        /// </summary>
        [DllImport(NativeDllName32, EntryPoint = "RFmxGSM_AnalyzeIQ1Waveform", CallingConvention = CallingConvention.StdCall)]
        private static extern int AnalyzeIQ1Waveform32(RFmxInstrMXHandle instrumentHandle, string selectorString, string resultName, double x0, double dx, [In] ComplexSingle[] complexWaveformData, int arraySize, int reset, long reserved);

        [DllImport(NativeDllName64, EntryPoint = "RFmxGSM_AnalyzeIQ1Waveform", CallingConvention = CallingConvention.StdCall)]
        private static extern int AnalyzeIQ1Waveform64(RFmxInstrMXHandle instrumentHandle, string selectorString, string resultName, double x0, double dx, [In] ComplexSingle[] complexWaveformData, int arraySize, int reset, long reserved);

        #endregion

        #region Internal Methods

        /*************************************************
         * Common to Measurements
         *************************************************/

        internal static int AbortMeasurements(RFmxInstrMXHandle instrumentHandle, string selectorString)
        {
            // Every wrapper branches on the cached bitness flag and passes identical arguments in
            // both arms. Adding an export therefore means writing a 32 declaration, a 64
            // declaration, and a wrapper that picks between them.
            if (IsSixtyFourBitProcess)
            {
                return AbortMeasurements64(instrumentHandle, selectorString);
            }
            else
            {
                return AbortMeasurements32(instrumentHandle, selectorString);
            }
        }

        /// <summary>
        /// The out parameter is handed straight to the chosen declaration, so referenceLevel is
        /// assigned by the native call in either arm. That satisfies C#'s definite-assignment rule
        /// without a local variable.
        /// </summary>
        internal static int AutoLevel(RFmxInstrMXHandle instrumentHandle, string selectorString, double measurementIntervalS, out double referenceLevel)
        {
            if (IsSixtyFourBitProcess)
            {
                return AutoLevel64(instrumentHandle, selectorString, measurementIntervalS, out referenceLevel);
            }
            else
            {
                return AutoLevel32(instrumentHandle, selectorString, measurementIntervalS, out referenceLevel);
            }
        }

        /// <summary>
        /// The flag stays an int from caller to native code. Any nonzero or zero value the caller
        /// passes reaches the export unchanged.
        /// </summary>
        internal static int ConfigureAutoTSCDetectionEnabled(RFmxInstrMXHandle instrumentHandle, string selectorString, int autoTscDetectionEnabled)
        {
            if (IsSixtyFourBitProcess)
            {
                return ConfigureAutoTSCDetectionEnabled64(instrumentHandle, selectorString, autoTscDetectionEnabled);
            }
            else
            {
                return ConfigureAutoTSCDetectionEnabled32(instrumentHandle, selectorString, autoTscDetectionEnabled);
            }
        }

        /// <summary>
        /// Pure forwarding: the band int goes to the bitness-matched declaration, and its status
        /// comes back unchanged.
        /// </summary>
        internal static int ConfigureBand(RFmxInstrMXHandle instrumentHandle, string selectorString, int band)
        {
            if (IsSixtyFourBitProcess)
            {
                return ConfigureBand64(instrumentHandle, selectorString, band);
            }
            else
            {
                return ConfigureBand32(instrumentHandle, selectorString, band);
            }
        }

        /// <summary>
        /// Pure forwarding of the synchronization type int. No range check happens at this layer.
        /// </summary>
        internal static int ConfigureBurstSynchronizationType(RFmxInstrMXHandle instrumentHandle, string selectorString, int burstSyncType)
        {
            if (IsSixtyFourBitProcess)
            {
                return ConfigureBurstSynchronizationType64(instrumentHandle, selectorString, burstSyncType);
            }
            else
            {
                return ConfigureBurstSynchronizationType32(instrumentHandle, selectorString, burstSyncType);
            }
        }

        /// <summary>
        /// The three ints are forwarded in the same order they arrive. Because the wrapper and
        /// native orders match, a transposition can come only from the caller.
        /// </summary>
        internal static int ConfigureFrequencyArfcn(RFmxInstrMXHandle instrumentHandle, string selectorString, int linkDirection, int band, int arfcn)
        {
            if (IsSixtyFourBitProcess)
            {
                return ConfigureFrequencyArfcn64(instrumentHandle, selectorString, linkDirection, band, arfcn);
            }
            else
            {
                return ConfigureFrequencyArfcn32(instrumentHandle, selectorString, linkDirection, band, arfcn);
            }
        }

        /// <summary>
        /// The wrapper's parameter names differ from the extern's, but the positions match.
        /// Convert.ToInt32 on a bool yields 1 for true and 0 for false, so enableTrigger true
        /// reaches native code as 1.
        /// </summary>
        internal static int ConfigureDigitalEdgeTrigger(RFmxInstrMXHandle instrumentHandle, string selectorString, string digitalEdgeTriggerSource, int digitalEdgeTriggerEdge, double triggerDelay, bool enableTrigger)
        {
            if (IsSixtyFourBitProcess)
            {
                return ConfigureDigitalEdgeTrigger64(instrumentHandle, selectorString, digitalEdgeTriggerSource, digitalEdgeTriggerEdge, triggerDelay, Convert.ToInt32(enableTrigger));
            }
            else
            {
                return ConfigureDigitalEdgeTrigger32(instrumentHandle, selectorString, digitalEdgeTriggerSource, digitalEdgeTriggerEdge, triggerDelay, Convert.ToInt32(enableTrigger));
            }
        }

        /// <summary>
        /// Forwards the attenuation double as is. ConfigureRF passes the same quantity together
        /// with two others.
        /// </summary>
        internal static int ConfigureExternalAttenuation(RFmxInstrMXHandle instrumentHandle, string selectorString, double externalAttenuation)
        {
            if (IsSixtyFourBitProcess)
            {
                return ConfigureExternalAttenuation64(instrumentHandle, selectorString, externalAttenuation);
            }
            else
            {
                return ConfigureExternalAttenuation32(instrumentHandle, selectorString, externalAttenuation);
            }
        }

        /// <summary>
        /// Forwards the centre frequency double as is, with no unit conversion at this layer.
        /// </summary>
        internal static int ConfigureFrequency(RFmxInstrMXHandle instrumentHandle, string selectorString, double centerFrequency)
        {
            if (IsSixtyFourBitProcess)
            {
                return ConfigureFrequency64(instrumentHandle, selectorString, centerFrequency);
            }
            else
            {
                return ConfigureFrequency32(instrumentHandle, selectorString, centerFrequency);
            }
        }

        /// <summary>
        /// The wrapper takes level before slope, while native code expects slope before level, so
        /// each arm reorders them. The rest of the list is forwarded in place, and enableTrigger is
        /// converted from bool to 0 or 1.
        /// </summary>
        internal static int ConfigureIQPowerEdgeTrigger(RFmxInstrMXHandle instrumentHandle, string selectorString, string iqPowerEdgeSource, double iqPowerEdgeLevel, int iqPowerEdgeSlope, double triggerDelay, int minQuietTimeMode, double minQuietTime, int iqPowerEdgeTriggerLevelType, bool enableTrigger)
        {
            if (IsSixtyFourBitProcess)
            {
                // Slope is passed before level here to match the native order. For example, a call
                // with level -20.0 and slope 1 sends 1, then -20.0. Forwarding them in the
                // wrapper's own order would fail to compile, because a double does not convert
                // implicitly to int.
                return ConfigureIQPowerEdgeTrigger64(instrumentHandle, selectorString, iqPowerEdgeSource, iqPowerEdgeSlope, iqPowerEdgeLevel, triggerDelay, minQuietTimeMode, minQuietTime, iqPowerEdgeTriggerLevelType, Convert.ToInt32(enableTrigger));
            }
            else
            {
                return ConfigureIQPowerEdgeTrigger32(instrumentHandle, selectorString, iqPowerEdgeSource, iqPowerEdgeSlope, iqPowerEdgeLevel, triggerDelay, minQuietTimeMode, minQuietTime, iqPowerEdgeTriggerLevelType, Convert.ToInt32(enableTrigger));
            }
        }

        /// <summary>
        /// Forwards the link direction int unchanged. The same value kind is the first argument of
        /// the ARFCN calls.
        /// </summary>
        internal static int ConfigureLinkDirection(RFmxInstrMXHandle instrumentHandle, string selectorString, int linkDirection)
        {
            if (IsSixtyFourBitProcess)
            {
                return ConfigureLinkDirection64(instrumentHandle, selectorString, linkDirection);
            }
            else
            {
                return ConfigureLinkDirection32(instrumentHandle, selectorString, linkDirection);
            }
        }

        /// <summary>
        /// Forwards the timeslot count. Values outside the range that native code accepts come back
        /// as its status.
        /// </summary>
        internal static int ConfigureNumberOfTimeslots(RFmxInstrMXHandle instrumentHandle, string selectorString, int numberOfTimeslots)
        {
            if (IsSixtyFourBitProcess)
            {
                return ConfigureNumberOfTimeslots64(instrumentHandle, selectorString, numberOfTimeslots);
            }
            else
            {
                return ConfigureNumberOfTimeslots32(instrumentHandle, selectorString, numberOfTimeslots);
            }
        }

        /// <summary>
        /// Forwards the power control level int unchanged to the chosen declaration.
        /// </summary>
        internal static int ConfigurePowerControlLevel(RFmxInstrMXHandle instrumentHandle, string selectorString, int powerControlLevel)
        {
            if (IsSixtyFourBitProcess)
            {
                return ConfigurePowerControlLevel64(instrumentHandle, selectorString, powerControlLevel);
            }
            else
            {
                return ConfigurePowerControlLevel32(instrumentHandle, selectorString, powerControlLevel);
            }
        }

        /// <summary>
        /// Forwards the reference level double. The value is read in whatever units were configured
        /// through ConfigureReferenceLevelUnits.
        /// </summary>
        internal static int ConfigureReferenceLevel(RFmxInstrMXHandle instrumentHandle, string selectorString, double referenceLevel)
        {
            if (IsSixtyFourBitProcess)
            {
                return ConfigureReferenceLevel64(instrumentHandle, selectorString, referenceLevel);
            }
            else
            {
                return ConfigureReferenceLevel32(instrumentHandle, selectorString, referenceLevel);
            }
        }

        /// <summary>
        /// The three doubles are forwarded in the order they arrive, which is also the native
        /// order. Only the caller can transpose them.
        /// </summary>
        internal static int ConfigureRF(RFmxInstrMXHandle instrumentHandle, string selectorString, double centerFrequency, double referenceLevel, double externalAttenuation)
        {
            if (IsSixtyFourBitProcess)
            {
                return ConfigureRF64(instrumentHandle, selectorString, centerFrequency, referenceLevel, externalAttenuation);
            }
            else
            {
                return ConfigureRF32(instrumentHandle, selectorString, centerFrequency, referenceLevel, externalAttenuation);
            }
        }

        /// <summary>
        /// Forwards the modulation type, burst type and filter width ints in their native order.
        /// </summary>
        internal static int ConfigureSignalType(RFmxInstrMXHandle instrumentHandle, string selectorString, int modulationType, int burstType, int hbFilterWidth)
        {
            if (IsSixtyFourBitProcess)
            {
                return ConfigureSignalType64(instrumentHandle, selectorString, modulationType, burstType, hbFilterWidth);
            }
            else
            {
                return ConfigureSignalType32(instrumentHandle, selectorString, modulationType, burstType, hbFilterWidth);
            }
        }

        /// <summary>
        /// Converts enableTrigger with Convert.ToInt32, so false becomes 0 and true becomes 1, and
        /// passes the delay through unchanged.
        /// </summary>
        internal static int ConfigureSoftwareEdgeTrigger(RFmxInstrMXHandle instrumentHandle, string selectorString, double triggerDelay, bool enableTrigger)
        {
            if (IsSixtyFourBitProcess)
            {
                return ConfigureSoftwareEdgeTrigger64(instrumentHandle, selectorString, triggerDelay, Convert.ToInt32(enableTrigger));
            }
            else
            {
                return ConfigureSoftwareEdgeTrigger32(instrumentHandle, selectorString, triggerDelay, Convert.ToInt32(enableTrigger));
            }
        }

        /// <summary>
        /// Forwards the training sequence code int unchanged.
        /// </summary>
        internal static int ConfigureTSC(RFmxInstrMXHandle instrumentHandle, string selectorString, int tsc)
        {
            if (IsSixtyFourBitProcess)
            {
                return ConfigureTSC64(instrumentHandle, selectorString, tsc);
            }
            else
            {
                return ConfigureTSC32(instrumentHandle, selectorString, tsc);
            }
        }

        /// <summary>
        /// Each arm reads the native int into a local first, since the caller's out bool cannot be
        /// passed where the extern expects an out int.
        /// </summary>
        internal static int CheckMeasurementStatus(RFmxInstrMXHandle instrumentHandle, string selectorString, out bool done)
        {
            if (IsSixtyFourBitProcess)
            {
                int doneValue;
                var returnValue = CheckMeasurementStatus64(instrumentHandle, selectorString, out doneValue);
                // Convert.ToBoolean maps 0 to false and any other value to true, so a native 1 or
                // -1 both give done = true. The conversion runs whatever status the call returned,
                // so callers check that status before trusting done.
                done = Convert.ToBoolean(doneValue);
                return returnValue;
            }
            else
            {
                int doneValue;
                var returnValue = CheckMeasurementStatus32(instrumentHandle, selectorString, out doneValue);
                // Same conversion in the 32-bit arm. Both arms must stay in step if the mapping is
                // ever changed.
                done = Convert.ToBoolean(doneValue);
                return returnValue;
            }
        }

        /// <summary>
        /// Forwards the selector. The native side decides from it which named results are cleared.
        /// </summary>
        internal static int ClearAllNamedResults(RFmxInstrMXHandle instrumentHandle, string selectorString)
        {
            if (IsSixtyFourBitProcess)
            {
                return ClearAllNamedResults64(instrumentHandle, selectorString);
            }
            else
            {
                return ClearAllNamedResults32(instrumentHandle, selectorString);
            }
        }

        /// <summary>
        /// Same shape as ClearAllNamedResults, but bound to the single-result export.
        /// </summary>
        internal static int ClearNamedResult(RFmxInstrMXHandle instrumentHandle, string selectorString)
        {
            if (IsSixtyFourBitProcess)
            {
                return ClearNamedResult64(instrumentHandle, selectorString);
            }
            else
            {
                return ClearNamedResult32(instrumentHandle, selectorString);
            }
        }

        /// <summary>
        /// There is no selector here. The old and new signal names go through in that order, and
        /// both are ANSI-marshalled.
        /// </summary>
        internal static int CloneSignalConfiguration(RFmxInstrMXHandle instrumentHandle, string oldSignalName, string newSignalName)
        {
            if (IsSixtyFourBitProcess)
            {
                return CloneSignalConfiguration64(instrumentHandle, oldSignalName, newSignalName);
            }
            else
            {
                return CloneSignalConfiguration32(instrumentHandle, oldSignalName, newSignalName);
            }
        }

        /// <summary>
        /// Forwards the selector to the commit export and returns its status unchanged.
        /// </summary>
        internal static int Commit(RFmxInstrMXHandle instrumentHandle, string selectorString)
        {
            if (IsSixtyFourBitProcess)
            {
                return Commit64(instrumentHandle, selectorString);
            }
            else
            {
                return Commit32(instrumentHandle, selectorString);
            }
        }

        /// <summary>
        /// Passes the signal name as the only string. DeleteSignalConfiguration below has the same
        /// shape.
        /// </summary>
        internal static int CreateSignalConfiguration(RFmxInstrMXHandle instrumentHandle, string signalName)
        {
            if (IsSixtyFourBitProcess)
            {
                return CreateSignalConfiguration64(instrumentHandle, signalName);
            }
            else
            {
                return CreateSignalConfiguration32(instrumentHandle, signalName);
            }
        }

        /// <summary>
        /// Passes the signal name to the delete export. No check is made here that the name was
        /// created first.
        /// </summary>
        internal static int DeleteSignalConfiguration(RFmxInstrMXHandle instrumentHandle, string signalName)
        {
            if (IsSixtyFourBitProcess)
            {
                return DeleteSignalConfiguration64(instrumentHandle, signalName);
            }
            else
            {
                return DeleteSignalConfiguration32(instrumentHandle, signalName);
            }
        }

        /// <summary>
        /// Forwards the selector. Re-enabling a trigger goes through one of the Configure trigger
        /// wrappers with enableTrigger true.
        /// </summary>
        internal static int DisableTrigger(RFmxInstrMXHandle instrumentHandle, string selectorString)
        {
            if (IsSixtyFourBitProcess)
            {
                return DisableTrigger64(instrumentHandle, selectorString);
            }
            else
            {
                return DisableTrigger32(instrumentHandle, selectorString);
            }
        }

        /// <summary>
        /// Picks F6464 or F6432 by bitness. Both bind to the same F64 getter export, and the out
        /// double is forwarded directly.
        /// </summary>
        internal static int GetAttributeF64(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, out double attrVal)
        {
            if (IsSixtyFourBitProcess)
            {
                return GetAttributeF6464(instrumentHandle, selectorString, attributeID, out attrVal);
            }
            else
            {
                return GetAttributeF6432(instrumentHandle, selectorString, attributeID, out attrVal);
            }
        }

        /// <summary>
        /// Picks I3264 or I3232. Both bind to the I32 getter export, and attrVal is assigned by the
        /// native call.
        /// </summary>
        internal static int GetAttributeI32(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, out int attrVal)
        {
            if (IsSixtyFourBitProcess)
            {
                return GetAttributeI3264(instrumentHandle, selectorString, attributeID, out attrVal);
            }
            else
            {
                return GetAttributeI3232(instrumentHandle, selectorString, attributeID, out attrVal);
            }
        }

        /// <summary>
        /// Reads a string of unknown length in two calls per arm: a sizing call with no buffer,
        /// then a fill call with a buffer of the reported size. Both arms repeat the same steps, so
        /// any change to this logic has to be made in each.
        /// </summary>
        internal static int GetAttributeString(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeIdentifier, out string attrVal)
        {
            if (IsSixtyFourBitProcess)
            {
                int returnValue;
                // Sizing call with arraySize 0 and a null buffer. The code treats a non-negative
                // return as the capacity to allocate and a negative return as a failure status.
                var attrValSize = GetAttributeString64(instrumentHandle, selectorString, attributeIdentifier, 0, null);
                // On a negative return, attrVal is null rather than empty, that negative value
                // goes back as the status, and the second call is skipped.
                if (attrValSize < 0)
                {
                    attrVal = null;
                    return attrValSize;
                }

                // Capacity equals the reported size. For example, a return of 16 gives a
                // StringBuilder of capacity 16 and passes arraySize 16, so the second call is
                // offered exactly the size the first call reported.
                var nativeAttrVal = new StringBuilder(attrValSize);
                // The second call's return becomes the status. attrVal is taken from the buffer
                // whatever that status is.
                returnValue = GetAttributeString64(instrumentHandle, selectorString, attributeIdentifier, attrValSize, nativeAttrVal);
                attrVal = nativeAttrVal.ToString();
                return returnValue;
            }
            else
            {
                int returnValue;
                // 32-bit sizing call, identical to the 64-bit arm except for the declaration it
                // uses.
                var attrValSize = GetAttributeString32(instrumentHandle, selectorString, attributeIdentifier, 0, null);
                if (attrValSize < 0)
                {
                    attrVal = null;
                    return attrValSize;
                }

                var nativeAttrVal = new StringBuilder(attrValSize);
                returnValue = GetAttributeString32(instrumentHandle, selectorString, attributeIdentifier, attrValSize, nativeAttrVal);
                attrVal = nativeAttrVal.ToString();
                return returnValue;
            }
        }

        /// <summary>
        /// Returns the pending error code and its text. Both arms use a sizing call and then, only
        /// when there is an error, a fill call.
        /// </summary>
        internal static int GetError(RFmxInstrMXHandle instrumentHandle, out int errorCode, out string errorDescription)
        {
            if (IsSixtyFourBitProcess)
            {
                int returnValue;
                // Preset to empty so the out string is assigned on every path, including the paths
                // that skip the buffer call.
                errorDescription = string.Empty;
                // With size 0 and a null buffer, this call fills errorCode and returns the
                // description length, or a negative status.
                var errorDescriptionSize = GetError64(instrumentHandle, out errorCode, 0, null);
                // The buffer call happens only when the size is non-negative and errorCode is
                // nonzero. With errorCode 0 and size 0, for example, the method returns 0 with an
                // empty description. With a negative size it returns that negative value.
                if (errorDescriptionSize >= 0 && errorCode != 0)
                {
                    var nativeErrorDescription = new StringBuilder(errorDescriptionSize);
                    // errorCode is written again by this call, so the code the caller receives
                    // comes from this second call, not the sizing call.
                    returnValue = GetError64(instrumentHandle, out errorCode, errorDescriptionSize, nativeErrorDescription);
                    errorDescription = nativeErrorDescription.ToString();
                }
                else
                {
                    // The status here is the sizing call's return. It is non-negative whenever
                    // only the error-code check failed.
                    returnValue = errorDescriptionSize;
                }

                return returnValue;
            }
            else
            {
                int returnValue;
                errorDescription = string.Empty;
                // 32-bit sizing call. The rest of this arm mirrors the 64-bit one, including the
                // nonzero errorCode condition.
                var errorDescriptionSize = GetError32(instrumentHandle, out errorCode, 0, null);
                if (errorDescriptionSize >= 0 && errorCode != 0)
                {
                    var nativeErrorDescription = new StringBuilder(errorDescriptionSize);
                    returnValue = GetError32(instrumentHandle, out errorCode, errorDescriptionSize, nativeErrorDescription);
                    errorDescription = nativeErrorDescription.ToString();
                }
                else
                {
                    returnValue = errorDescriptionSize;
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Turns a given error code into text with the same two-call pattern as GetError.
        /// </summary>
        internal static int GetErrorString(RFmxInstrMXHandle instrumentHandle, int errorCode, out string errorDescription)
        {
            if (IsSixtyFourBitProcess)
            {
                int returnValue;
                errorDescription = string.Empty;
                var errorDescriptionSize = GetErrorString64(instrumentHandle, errorCode, 0, null);
                // Unlike GetError, there is no error-code check. Any non-negative size leads to
                // the buffer call, including a size of 0, which allocates a StringBuilder of
                // capacity 0.
                if (errorDescriptionSize >= 0)
                {
                    var nativeErrorDescription = new StringBuilder(errorDescriptionSize);
                    returnValue = GetErrorString64(instrumentHandle, errorCode, errorDescriptionSize, nativeErrorDescription);
                    errorDescription = nativeErrorDescription.ToString();
                }
                else
                {
                    // A negative sizing result is returned as the status, and errorDescription
                    // stays empty.
                    returnValue = errorDescriptionSize;
                }

                return returnValue;
            }
            else
            {
                int returnValue;
                errorDescription = string.Empty;
                var errorDescriptionSize = GetErrorString32(instrumentHandle, errorCode, 0, null);
                if (errorDescriptionSize >= 0)
                {
                    var nativeErrorDescription = new StringBuilder(errorDescriptionSize);
                    returnValue = GetErrorString32(instrumentHandle, errorCode, errorDescriptionSize, nativeErrorDescription);
                    errorDescription = nativeErrorDescription.ToString();
                }
                else
                {
                    returnValue = errorDescriptionSize;
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Forwards selector and result name unchanged. An empty or null result name is passed as
        /// is; this layer does not choose a default.
        /// </summary>
        internal static int Initiate(RFmxInstrMXHandle instrumentHandle, string selectorString, string resultName)
        {
            if (IsSixtyFourBitProcess)
            {
                return Initiate64(instrumentHandle, selectorString, resultName);
            }
            else
            {
                return Initiate32(instrumentHandle, selectorString, resultName);
            }
        }

        /// <summary>
        /// Both averaging values stay ints. averagingEnabled is not converted from bool here,
        /// unlike the trigger enable flags.
        /// </summary>
        internal static int ModAccConfigureAveraging(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount)
        {
            if (IsSixtyFourBitProcess)
            {
                return ModAccConfigureAveraging64(instrumentHandle, selectorString, averagingEnabled, averagingCount);
            }
            else
            {
                return ModAccConfigureAveraging32(instrumentHandle, selectorString, averagingEnabled, averagingCount);
            }
        }

        /// <summary>
        /// Forwards the droop compensation int unchanged to the chosen declaration.
        /// </summary>
        internal static int ModAccConfigureDroopCompensationEnabled(RFmxInstrMXHandle instrumentHandle, string selectorString, int droopCompensationEnabled)
        {
            if (IsSixtyFourBitProcess)
            {
                return ModAccConfigureDroopCompensationEnabled64(instrumentHandle, selectorString, droopCompensationEnabled);
            }
            else
            {
                return ModAccConfigureDroopCompensationEnabled32(instrumentHandle, selectorString, droopCompensationEnabled);
            }
        }

        /// <summary>
        /// The fixed statement pins bits for the native call, so the garbage collector cannot move
        /// the array while native code holds its address. The pointer is valid only inside the
        /// block, which is why both arms sit inside it. The ref lets the method accept the caller's
        /// variable, but it never assigns a new array to it; any results land in the existing
        /// array's elements.
        /// </summary>
        internal static unsafe int ModAccFetchDemodulatedBits(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref sbyte[] bits, int arraySize, out int actualArraySize)
        {
            // If bits is null or has length 0, fixed yields a null pointer, and that null reaches
            // the native function together with arraySize. arraySize is not compared with the
            // array's Length here.
            fixed (sbyte* bitsPtr = bits)
            {
                if (IsSixtyFourBitProcess)
                {
                    return ModAccFetchDemodulatedBits64(instrumentHandle, selectorString, timeout, bitsPtr, arraySize, out actualArraySize);
                }
                else
                {
                    return ModAccFetchDemodulatedBits32(instrumentHandle, selectorString, timeout, bitsPtr, arraySize, out actualArraySize);
                }
            }
        }

        /// <summary>
        /// Scalar form: the detected code comes back through an out int forwarded straight to the
        /// native call.
        /// </summary>
        internal static int ModAccFetchDetectedTsc(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out int detectedTsc)
        {
            if (IsSixtyFourBitProcess)
            {
                return ModAccFetchDetectedTSC64(instrumentHandle, selectorString, timeout, out detectedTsc);
            }
            else
            {
                return ModAccFetchDetectedTSC32(instrumentHandle, selectorString, timeout, out detectedTsc);
            }
        }

        /// <summary>
        /// There is no fixed block, because the int[] binds to an [Out] array parameter and the
        /// marshaller handles the array for the duration of the call. The ref array reference is
        /// passed as it is, never replaced.
        /// </summary>
        internal static int ModAccFetchDetectedTSCArray(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref int[] detectedTSC, int arraySize, out int actualArraySize)
        {
            if (IsSixtyFourBitProcess)
            {
                return ModAccFetchDetectedTSCArray64(instrumentHandle, selectorString, timeout, detectedTSC, arraySize, out actualArraySize);
            }
            else
            {
                return ModAccFetchDetectedTSCArray32(instrumentHandle, selectorString, timeout, detectedTSC, arraySize, out actualArraySize);
            }
        }

        /// <summary>
        /// All seven outputs are forwarded by position. Adding or reordering one means changing
        /// both declarations and both arms together.
        /// </summary>
        internal static int ModAccFetchEVM(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanRmsEvm, out double maximumRmsEvm, out double meanPeakEvm, out double maximumPeakEvm, out double ninetyFifthPercentileEvm, out double meanFrequencyError, out int peakEvmSymbol)
        {
            if (IsSixtyFourBitProcess)
            {
                return ModAccFetchEVM64(instrumentHandle, selectorString, timeout, out meanRmsEvm, out maximumRmsEvm, out meanPeakEvm, out maximumPeakEvm, out ninetyFifthPercentileEvm, out meanFrequencyError, out peakEvmSymbol);
            }
            else
            {
                return ModAccFetchEVM32(instrumentHandle, selectorString, timeout, out meanRmsEvm, out maximumRmsEvm, out meanPeakEvm, out maximumPeakEvm, out ninetyFifthPercentileEvm, out meanFrequencyError, out peakEvmSymbol);
            }
        }

        /// <summary>
        /// Mean, then maximum droop, forwarded in native order.
        /// </summary>
        internal static int ModAccFetchEVMAmplitudeDroop(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanAmplitudeDroop, out double maximumAmplitudeDroop)
        {
            if (IsSixtyFourBitProcess)
            {
                return ModAccFetchEVMAmplitudeDroop64(instrumentHandle, selectorString, timeout, out meanAmplitudeDroop, out maximumAmplitudeDroop);
            }
            else
            {
                return ModAccFetchEVMAmplitudeDroop32(instrumentHandle, selectorString, timeout, out meanAmplitudeDroop, out maximumAmplitudeDroop);
            }
        }

        /// <summary>
        /// Mean, then maximum magnitude error, forwarded directly through the out parameters.
        /// </summary>
        internal static int ModAccFetchEVMMagnitudeError(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanMagnitudeError, out double maximumMagnitudeError)
        {
            if (IsSixtyFourBitProcess)
            {
                return ModAccFetchEVMMagnitudeError64(instrumentHandle, selectorString, timeout, out meanMagnitudeError, out maximumMagnitudeError);
            }
            else
            {
                return ModAccFetchEVMMagnitudeError32(instrumentHandle, selectorString, timeout, out meanMagnitudeError, out maximumMagnitudeError);
            }
        }

        /// <summary>
        /// Mean, then maximum phase error, forwarded directly through the out parameters.
        /// </summary>
        internal static int ModAccFetchEVMPhaseError(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanPhaseError, out double maximumPhaseError)
        {
            if (IsSixtyFourBitProcess)
            {
                return ModAccFetchEVMPhaseError64(instrumentHandle, selectorString, timeout, out meanPhaseError, out maximumPhaseError);
            }
            else
            {
                return ModAccFetchEVMPhaseError32(instrumentHandle, selectorString, timeout, out meanPhaseError, out maximumPhaseError);
            }
        }

        /// <summary>
        /// Pins y for the call. x0 and dx are out parameters assigned by the native call inside the
        /// block, so both are definitely assigned before the method returns.
        /// </summary>
        internal static unsafe int ModAccFetchEVMTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, ref float[] y, int arraySize, out int actualArraySize)
        {
            // A null or empty y gives a null pointer. That pointer is sent along with whatever
            // arraySize the caller supplied.
            fixed (float* yPtr = y)
            {
                if (IsSixtyFourBitProcess)
                {
                    return ModAccFetchEVMTrace64(instrumentHandle, selectorString, timeout, out x0, out dx, yPtr, arraySize, out actualArraySize);
                }
                else
                {
                    return ModAccFetchEVMTrace32(instrumentHandle, selectorString, timeout, out x0, out dx, yPtr, arraySize, out actualArraySize);
                }
            }
        }

        /// <summary>
        /// Four outputs forwarded by position: gain imbalance mean and maximum, then origin offset
        /// mean and maximum.
        /// </summary>
        internal static int ModAccFetchIQImpairments(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanIQGainImbalance, out double maximumIQGainImbalance, out double meanIQOriginOffset, out double maximumIQOriginOffset)
        {
            if (IsSixtyFourBitProcess)
            {
                return ModAccFetchIQImpairments64(instrumentHandle, selectorString, timeout, out meanIQGainImbalance, out maximumIQGainImbalance, out meanIQOriginOffset, out maximumIQOriginOffset);
            }
            else
            {
                return ModAccFetchIQImpairments32(instrumentHandle, selectorString, timeout, out meanIQGainImbalance, out maximumIQGainImbalance, out meanIQOriginOffset, out maximumIQOriginOffset);
            }
        }

        /// <summary>
        /// Same pinning pattern as the EVM trace wrapper. Only the bound export differs.
        /// </summary>
        internal static unsafe int ModAccFetchMagnitudeErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, ref float[] magnitudeError, int arraySize, out int actualArraySize)
        {
            fixed (float* magnitudeErrorPtr = magnitudeError)
            {
                if (IsSixtyFourBitProcess)
                {
                    return ModAccFetchMagnitudeErrorTrace64(instrumentHandle, selectorString, timeout, out x0, out dx, magnitudeErrorPtr, arraySize, out actualArraySize);
                }
                else
                {
                    return ModAccFetchMagnitudeErrorTrace32(instrumentHandle, selectorString, timeout, out x0, out dx, magnitudeErrorPtr, arraySize, out actualArraySize);
                }
            }
        }

        /// <summary>
        /// Same pinning pattern again, bound to the phase error trace export.
        /// </summary>
        internal static unsafe int ModAccFetchPhaseErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, ref float[] phaseError, int arraySize, out int actualArraySize)
        {
            fixed (float* phaseErrorPtr = phaseError)
            {
                if (IsSixtyFourBitProcess)
                {
                    return ModAccFetchPhaseErrorTrace64(instrumentHandle, selectorString, timeout, out x0, out dx, phaseErrorPtr, arraySize, out actualArraySize);
                }
                else
                {
                    return ModAccFetchPhaseErrorTrace32(instrumentHandle, selectorString, timeout, out x0, out dx, phaseErrorPtr, arraySize, out actualArraySize);
                }
            }
        }

        /// <summary>
        /// The six outputs are forwarded by position, with peakSymbol the only int and placed last.
        /// </summary>
        internal static int ModAccFetchPfer(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanRmsPhaseError, out double maximumRmsPhaseError, out double meanPeakPhaseError, out double maximumPeakPhaseError, out double meanFrequencyError, out int peakSymbol)
        {
            if (IsSixtyFourBitProcess)
            {
                return ModAccFetchPfer64(instrumentHandle, selectorString, timeout, out meanRmsPhaseError, out maximumRmsPhaseError, out meanPeakPhaseError, out maximumPeakPhaseError, out meanFrequencyError, out peakSymbol);
            }
            else
            {
                return ModAccFetchPfer32(instrumentHandle, selectorString, timeout, out meanRmsPhaseError, out maximumRmsPhaseError, out meanPeakPhaseError, out maximumPeakPhaseError, out meanFrequencyError, out peakSymbol);
            }
        }

        /// <summary>
        /// The three ints are forwarded in the order enabled, count and type. None of them is
        /// converted from bool.
        /// </summary>
        internal static int OrfsConfigureAveraging(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount, int averagingType)
        {
            if (IsSixtyFourBitProcess)
            {
                return OrfsConfigureAveraging64(instrumentHandle, selectorString, averagingEnabled, averagingCount, averagingType);
            }
            else
            {
                return OrfsConfigureAveraging32(instrumentHandle, selectorString, averagingEnabled, averagingCount, averagingType);
            }
        }

        /// <summary>
        /// The double, int and double are forwarded in the native order. Start and stop share a
        /// type, so only their mutual order is left unchecked by the compiler.
        /// </summary>
        internal static int OrfsConfigureEvaluationSymbols(RFmxInstrMXHandle instrumentHandle, string selectorString, double evaluationSymbolsStart, int evaluationSymbolsIncludeTsc, double evaluationSymbolsStop)
        {
            if (IsSixtyFourBitProcess)
            {
                return OrfsConfigureEvaluationSymbols64(instrumentHandle, selectorString, evaluationSymbolsStart, evaluationSymbolsIncludeTsc, evaluationSymbolsStop);
            }
            else
            {
                return OrfsConfigureEvaluationSymbols32(instrumentHandle, selectorString, evaluationSymbolsStart, evaluationSymbolsIncludeTsc, evaluationSymbolsStop);
            }
        }

        /// <summary>
        /// Forwards the ORFS measurement type int unchanged.
        /// </summary>
        internal static int OrfsConfigureMeasurementType(RFmxInstrMXHandle instrumentHandle, string selectorString, int measurementType)
        {
            if (IsSixtyFourBitProcess)
            {
                return OrfsConfigureMeasurementType64(instrumentHandle, selectorString, measurementType);
            }
            else
            {
                return OrfsConfigureMeasurementType32(instrumentHandle, selectorString, measurementType);
            }
        }

        /// <summary>
        /// Forwards the noise compensation flag as an int.
        /// </summary>
        internal static int OrfsConfigureNoiseCompensationEnabled(RFmxInstrMXHandle instrumentHandle, string selectorString, int noiseCompensationEnabled)
        {
            if (IsSixtyFourBitProcess)
            {
                return OrfsConfigureNoiseCompensationEnabled64(instrumentHandle, selectorString, noiseCompensationEnabled);
            }
            else
            {
                return OrfsConfigureNoiseCompensationEnabled32(instrumentHandle, selectorString, noiseCompensationEnabled);
            }
        }

        /// <summary>
        /// Forwards the offset frequency mode int unchanged.
        /// </summary>
        internal static int OrfsConfigureOffsetFrequencyMode(RFmxInstrMXHandle instrumentHandle, string selectorString, int offsetFrequencyMode)
        {
            if (IsSixtyFourBitProcess)
            {
                return OrfsConfigureOffsetFrequencyMode64(instrumentHandle, selectorString, offsetFrequencyMode);
            }
            else
            {
                return OrfsConfigureOffsetFrequencyMode32(instrumentHandle, selectorString, offsetFrequencyMode);
            }
        }

        /// <summary>
        /// The array and arraySize go through unchanged. The array is not pinned here, because the
        /// declaration takes a managed float[], not a pointer.
        /// </summary>
        internal static int OrfsConfigureModulationCustomOffsetFrequencyArray(RFmxInstrMXHandle instrumentHandle, string selectorString, float[] modulationCustomOffsetFrequency, int arraySize)
        {
            if (IsSixtyFourBitProcess)
            {
                return OrfsConfigureModulationCustomOffsetFrequencyArray64(instrumentHandle, selectorString, modulationCustomOffsetFrequency, arraySize);
            }
            else
            {
                return OrfsConfigureModulationCustomOffsetFrequencyArray32(instrumentHandle, selectorString, modulationCustomOffsetFrequency, arraySize);
            }
        }

        /// <summary>
        /// Same forwarding as the modulation custom offset wrapper, bound to the switching export.
        /// </summary>
        internal static int OrfsConfigureSwitchingCustomOffsetFrequencyArray(RFmxInstrMXHandle instrumentHandle, string selectorString, float[] switchingCustomOffsetFrequency, int arraySize)
        {
            if (IsSixtyFourBitProcess)
            {
                return OrfsConfigureSwitchingCustomOffsetFrequencyArray64(instrumentHandle, selectorString, switchingCustomOffsetFrequency, arraySize);
            }
            else
            {
                return OrfsConfigureSwitchingCustomOffsetFrequencyArray32(instrumentHandle, selectorString, switchingCustomOffsetFrequency, arraySize);
            }
        }

        /// <summary>
        /// Three nested fixed statements pin all three arrays at once. All pins last until the
        /// innermost block exits, after the native call has returned.
        /// </summary>
        internal static unsafe int OrfsFetchModulationPowerTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref float[] offsetFrequency, ref float[] absolutePower, ref float[] relativePower, int arraySize, out int actualArraySize)
        {
            fixed (float* offsetFrequencyPtr = offsetFrequency)
            {
                fixed (float* absolutePowerPtr = absolutePower)
                {
                    // Each array may be null or empty independently, and each such array becomes a
                    // null pointer on its own.
                    fixed (float* relativePowerPtr = relativePower)
                    {
                        if (IsSixtyFourBitProcess)
                        {
                            return OrfsFetchModulationPowerTrace64(instrumentHandle, selectorString, timeout, offsetFrequencyPtr, absolutePowerPtr, relativePowerPtr, arraySize, out actualArraySize);
                        }
                        else
                        {
                            return OrfsFetchModulationPowerTrace32(instrumentHandle, selectorString, timeout, offsetFrequencyPtr, absolutePowerPtr, relativePowerPtr, arraySize, out actualArraySize);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An out double and four ref arrays are forwarded. The arrays bind to [Out] array
        /// parameters, so no pinning block is needed, and the references the caller holds stay the
        /// same.
        /// </summary>
        internal static int OrfsFetchModulationResultsArray(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double modulationCarrierPower, ref double[] lowerRelativePower, ref double[] upperRelativePower, ref double[] lowerAbsolutePower, ref double[] upperAbsolutePower, int arraySize, out int actualArraySize)
        {
            if (IsSixtyFourBitProcess)
            {
                return OrfsFetchModulationResultsArray64(instrumentHandle, selectorString, timeout, out modulationCarrierPower, lowerRelativePower, upperRelativePower, lowerAbsolutePower, upperAbsolutePower, arraySize, out actualArraySize);
            }
            else
            {
                return OrfsFetchModulationResultsArray32(instrumentHandle, selectorString, timeout, out modulationCarrierPower, lowerRelativePower, upperRelativePower, lowerAbsolutePower, upperAbsolutePower, arraySize, out actualArraySize);
            }
        }

        /// <summary>
        /// Same triple pinning as the modulation power trace wrapper. The pin order matches the
        /// native parameter order.
        /// </summary>
        internal static unsafe int OrfsFetchSwitchingPowerTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref float[] offsetFrequency, ref float[] absolutePower, ref float[] relativePower, int arraySize, out int actualArraySize)
        {
            fixed (float* offsetFrequencyPtr = offsetFrequency)
            {
                fixed (float* absolutePowerPtr = absolutePower)
                {
                    fixed (float* relativePowerPtr = relativePower)
                    {
                        if (IsSixtyFourBitProcess)
                        {
                            return OrfsFetchSwitchingPowerTrace64(instrumentHandle, selectorString, timeout, offsetFrequencyPtr, absolutePowerPtr, relativePowerPtr, arraySize, out actualArraySize);
                        }
                        else
                        {
                            return OrfsFetchSwitchingPowerTrace32(instrumentHandle, selectorString, timeout, offsetFrequencyPtr, absolutePowerPtr, relativePowerPtr, arraySize, out actualArraySize);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same forwarding as the modulation results wrapper, bound to the switching export, with
        /// the carrier power out double first.
        /// </summary>
        internal static int OrfsFetchSwitchingResultsArray(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double switchingCarrierPower, ref double[] lowerRelativePower, ref double[] upperRelativePower, ref double[] lowerAbsolutePower, ref double[] upperAbsolutePower, int arraySize, out int actualArraySize)
        {
            if (IsSixtyFourBitProcess)
            {
                return OrfsFetchSwitchingResultsArray64(instrumentHandle, selectorString, timeout, out switchingCarrierPower, lowerRelativePower, upperRelativePower, lowerAbsolutePower, upperAbsolutePower, arraySize, out actualArraySize);
            }
            else
            {
                return OrfsFetchSwitchingResultsArray32(instrumentHandle, selectorString, timeout, out switchingCarrierPower, lowerRelativePower, upperRelativePower, lowerAbsolutePower, upperAbsolutePower, arraySize, out actualArraySize);
            }
        }

        /// <summary>
        /// Forwards the three averaging ints unchanged, in the same shape as the ORFS averaging
        /// wrapper.
        /// </summary>
        internal static int PVTConfigureAveraging(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount, int averagingType)
        {
            if (IsSixtyFourBitProcess)
            {
                return PVTConfigureAveraging64(instrumentHandle, selectorString, averagingEnabled, averagingCount, averagingType);
            }
            else
            {
                return PVTConfigureAveraging32(instrumentHandle, selectorString, averagingEnabled, averagingCount, averagingType);
            }
        }

        /// <summary>
        /// Outputs are forwarded by position, with the int status third among five doubles. The
        /// compiler would reject a status moved into a double slot, but not two doubles swapped
        /// with each other.
        /// </summary>
        internal static int PVTFetchSlotMeasurement(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double slotAveragePower, out double slotBurstWidth, out int slotMeasurementStatus, out double slotMaximumPower, out double slotMinimumPower, out double slotBurstThreshold)
        {
            if (IsSixtyFourBitProcess)
            {
                return PVTFetchSlotMeasurement64(instrumentHandle, selectorString, timeout, out slotAveragePower, out slotBurstWidth, out slotMeasurementStatus, out slotMaximumPower, out slotMinimumPower, out slotBurstThreshold);
            }
            else
            {
                return PVTFetchSlotMeasurement32(instrumentHandle, selectorString, timeout, out slotAveragePower, out slotBurstWidth, out slotMeasurementStatus, out slotMaximumPower, out slotMinimumPower, out slotBurstThreshold);
            }
        }

        /// <summary>
        /// Six ref arrays bind to [Out] array parameters in the same order as the scalar slot
        /// outputs. One arraySize is shared by all six.
        /// </summary>
        internal static int PVTFetchSlotMeasurementArray(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref double[] slotAveragePower, ref double[] slotBurstWidth, ref int[] slotMeasurementStatus, ref double[] slotMaximumPower, ref double[] slotMinimumPower, ref double[] slotBurstThreshold, int arraySize, out int actualArraySize)
        {
            if (IsSixtyFourBitProcess)
            {
                return PVTFetchSlotMeasurementArray64(instrumentHandle, selectorString, timeout, slotAveragePower, slotBurstWidth, slotMeasurementStatus, slotMaximumPower, slotMinimumPower, slotBurstThreshold, arraySize, out actualArraySize);
            }
            else
            {
                return PVTFetchSlotMeasurementArray32(instrumentHandle, selectorString, timeout, slotAveragePower, slotBurstWidth, slotMeasurementStatus, slotMaximumPower, slotMinimumPower, slotBurstThreshold, arraySize, out actualArraySize);
            }
        }

        /// <summary>
        /// measurementStatus stays an int. It is not mapped to bool the way CheckMeasurementStatus
        /// maps done.
        /// </summary>
        internal static int PVTFetchMeasurementStatus(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out int measurementStatus)
        {
            if (IsSixtyFourBitProcess)
            {
                return PVTFetchMeasurementStatus64(instrumentHandle, selectorString, timeout, out measurementStatus);
            }
            else
            {
                return PVTFetchMeasurementStatus32(instrumentHandle, selectorString, timeout, out measurementStatus);
            }
        }

        /// <summary>
        /// Pins the upper mask, signal power and lower mask arrays in native order, and forwards
        /// the x0 and dx outs directly.
        /// </summary>
        internal static unsafe int PVTFetchPowerTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, ref float[] upperMask, ref float[] signalPower, ref float[] lowerMask, int arraySize, out int actualArraySize)
        {
            fixed (float* upperMaskPtr = upperMask)
            {
                fixed (float* signalPowerPtr = signalPower)
                {
                    fixed (float* lowerMaskPtr = lowerMask)
                    {
                        if (IsSixtyFourBitProcess)
                        {
                            return PVTFetchPowerTrace64(instrumentHandle, selectorString, timeout, out x0, out dx, upperMaskPtr, signalPowerPtr, lowerMaskPtr, arraySize, out actualArraySize);
                        }
                        else
                        {
                            return PVTFetchPowerTrace32(instrumentHandle, selectorString, timeout, out x0, out dx, upperMaskPtr, signalPowerPtr, lowerMaskPtr, arraySize, out actualArraySize);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the selector to the reset export and returns its status unchanged.
        /// </summary>
        internal static int ResetToDefault(RFmxInstrMXHandle instrumentHandle, string selectorString)
        {
            if (IsSixtyFourBitProcess)
            {
                return ResetToDefault64(instrumentHandle, selectorString);
            }
            else
            {
                return ResetToDefault32(instrumentHandle, selectorString);
            }
        }

        /// <summary>
        /// Resets one attribute by ID. The same IDs are used with the Get and Set attribute
        /// wrappers.
        /// </summary>
        internal static int ResetAttribute(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeIdentifier)
        {
            if (IsSixtyFourBitProcess)
            {
                return ResetAttribute64(instrumentHandle, selectorString, attributeIdentifier);
            }
            else
            {
                return ResetAttribute32(instrumentHandle, selectorString, attributeIdentifier);
            }
        }

        /// <summary>
        /// enableTraces is converted from bool to 1 or 0. The measurements int is forwarded as is.
        /// </summary>
        internal static int SelectMeasurements(RFmxInstrMXHandle instrumentHandle, string selectorString, int measurements, bool enableTraces)
        {
            if (IsSixtyFourBitProcess)
            {
                return SelectMeasurements64(instrumentHandle, selectorString, measurements, Convert.ToInt32(enableTraces));
            }
            else
            {
                return SelectMeasurements32(instrumentHandle, selectorString, measurements, Convert.ToInt32(enableTraces));
            }
        }

        /// <summary>
        /// Passes only the handle, so it has no selector that could limit which signal it applies
        /// to.
        /// </summary>
        internal static int SendSoftwareEdgeTrigger(RFmxInstrMXHandle instrumentHandle)
        {
            if (IsSixtyFourBitProcess)
            {
                return SendSoftwareEdgeTrigger64(instrumentHandle);
            }
            else
            {
                return SendSoftwareEdgeTrigger32(instrumentHandle);
            }
        }

        /// <summary>
        /// Picks SetAttributeF6464 or SetAttributeF6432. Both bind to the F64 setter export.
        /// </summary>
        internal static int SetAttributeF64(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, double attrVal)
        {
            if (IsSixtyFourBitProcess)
            {
                return SetAttributeF6464(instrumentHandle, selectorString, attributeID, attrVal);
            }
            else
            {
                return SetAttributeF6432(instrumentHandle, selectorString, attributeID, attrVal);
            }
        }

        /// <summary>
        /// Picks the I32 setter declaration by bitness and forwards the int value.
        /// </summary>
        internal static int SetAttributeI32(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, int attrVal)
        {
            if (IsSixtyFourBitProcess)
            {
                return SetAttributeI3264(instrumentHandle, selectorString, attributeID, attrVal);
            }
            else
            {
                return SetAttributeI3232(instrumentHandle, selectorString, attributeID, attrVal);
            }
        }

        /// <summary>
        /// The string value is ANSI-marshalled by value. A null attrVal reaches native code as a
        /// null pointer.
        /// </summary>
        internal static int SetAttributeString(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, string attrVal)
        {
            if (IsSixtyFourBitProcess)
            {
                return SetAttributeString64(instrumentHandle, selectorString, attributeID, attrVal);
            }
            else
            {
                return SetAttributeString32(instrumentHandle, selectorString, attributeID, attrVal);
            }
        }

        /// <summary>
        /// Forwards to the F32 getter. The managed float out parameter receives the value directly.
        /// </summary>
        internal static int GetAttributeSingle(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, out float attrVal)
        {
            if (IsSixtyFourBitProcess)
            {
                return GetAttributeSingle64(instrumentHandle, selectorString, attributeID, out attrVal);
            }
            else
            {
                return GetAttributeSingle32(instrumentHandle, selectorString, attributeID, out attrVal);
            }
        }

        /// <summary>
        /// Forwards the float value by value to the F32 setter export.
        /// </summary>
        internal static int SetAttributeSingle(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, float attrVal)
        {
            if (IsSixtyFourBitProcess)
            {
                return SetAttributeSingle64(instrumentHandle, selectorString, attributeID, attrVal);
            }
            else
            {
                return SetAttributeSingle32(instrumentHandle, selectorString, attributeID, attrVal);
            }
        }

        /// <summary>
        /// Forwards the timeout in seconds unchanged. Waiting happens inside the native call, not
        /// in this wrapper.
        /// </summary>
        internal static int WaitForMeasurementComplete(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeoutS)
        {
            if (IsSixtyFourBitProcess)
            {
                return WaitForMeasurementComplete64(instrumentHandle, selectorString, timeoutS);
            }
            else
            {
                return WaitForMeasurementComplete32(instrumentHandle, selectorString, timeoutS);
            }
        }

        /// <summary>
        /// No handle is involved. The three ints go through in the order link direction, band,
        /// channel number, and the frequency comes back through the out double.
        /// </summary>
        internal static int CalculateFrequencyFromArfcn(int linkDirection, int band, int arfcn, out double centerFrequency)
        {
            if (IsSixtyFourBitProcess)
            {
                return CalculateFrequencyFromArfcn64(linkDirection, band, arfcn, out centerFrequency);
            }
            else
            {
                return CalculateFrequencyFromArfcn32(linkDirection, band, arfcn, out centerFrequency);
            }
        }

        /// <summary>
        /// reset is converted from bool to 1 or 0 on the way in. averagingDone is read into a local
        /// int and converted to bool on the way out.
        /// </summary>
        internal static int AnalyzeIQ(RFmxInstrMXHandle instrumentHandle, string selectorString, string resultName, double x0, double dx, ComplexSingle[] y, int numberOfSamples, bool reset, out bool averagingDone)
        {
            if (IsSixtyFourBitProcess)
            {
                int averagingDoneValue;
                var returnValue = AnalyzeIQ64(instrumentHandle, selectorString, resultName, x0, dx, y, numberOfSamples, Convert.ToInt32(reset), out averagingDoneValue);
                // Convert.ToBoolean maps any nonzero int to true, so a native 1 gives
                // averagingDone = true.
                averagingDone = Convert.ToBoolean(averagingDoneValue);
                return returnValue;
            }
            else
            {
                int averagingDoneValue;
                var returnValue = AnalyzeIQ32(instrumentHandle, selectorString, resultName, x0, dx, y, numberOfSamples, Convert.ToInt32(reset), out averagingDoneValue);
                // Same conversion in the 32-bit arm. Both arms have to be changed together.
                averagingDone = Convert.ToBoolean(averagingDoneValue);
                return returnValue;
            }
        }

        /// <summary>
        /// The caller's constellation array binds to an [Out] ComplexSingle[] parameter with no
        /// pinning block here. arraySize is forwarded separately from the array's Length.
        /// </summary>
        internal static int ModAccFetchConstellationTrace(RFmxInstrMXHandle InstrHandle, string selectorString, double timeout, ref ComplexSingle[] constellation, int arraySize, out int actualArraySize)
        {
            if (IsSixtyFourBitProcess)
            {
                return ModAccFetchConstellationTrace64(InstrHandle, selectorString, timeout, constellation, arraySize, out actualArraySize);
            }
            else
            {
                return ModAccFetchConstellationTrace32(InstrHandle, selectorString, timeout, constellation, arraySize, out actualArraySize);
            }
        }

        /// <summary>
        /// Reads the list of result names with a sizing call and a fill call, following a different
        /// size rule from GetAttributeString.
        /// </summary>
        internal static int GetAllNamedResultNames(RFmxInstrMXHandle instrumentHandle, string selectorString, out string resultNames, out int defaultResultExists)
        {
            if (IsSixtyFourBitProcess)
            {
                int returnValue;
                int actualResultNamesSize;
                // Starts at 0 and is reused. It first holds the size passed in, then the sizing
                // call's return, and finally the second call's out actual size.
                var resultNamesBufferSize = 0;
                // Sizing call with a null buffer and size 0. The return is checked only as a
                // status, while actualResultNamesSize supplies the length to allocate.
                // defaultResultExists is filled here and again by the second call.
                resultNamesBufferSize = GetAllNamedResultNames64(instrumentHandle, selectorString, null, resultNamesBufferSize, out actualResultNamesSize, out defaultResultExists);
                // On a negative status, resultNames is null and that status is returned. The
                // second call is skipped, but defaultResultExists has already been assigned by the
                // first call.
                if (resultNamesBufferSize < 0)
                {
                    resultNames = null;
                    return resultNamesBufferSize;
                }

                // Capacity comes from actualResultNamesSize, not from the return value. For
                // example, if the sizing call reports 24 there, a StringBuilder of capacity 24 is
                // passed with size 24.
                var nativeResultNames = new StringBuilder(actualResultNamesSize);
                // The second call writes its reported size into resultNamesBufferSize. The method
                // returns this call's status, and defaultResultExists stays an int.
                returnValue = GetAllNamedResultNames64(instrumentHandle, selectorString, nativeResultNames, actualResultNamesSize, out resultNamesBufferSize, out defaultResultExists);
                resultNames = nativeResultNames.ToString();
                return returnValue;
            }
            else
            {
                int returnValue;
                int actualResultNamesSize;
                var resultNamesBufferSize = 0;
                // 32-bit sizing call. This arm repeats the 64-bit steps, including taking the
                // capacity from the out size.
                resultNamesBufferSize = GetAllNamedResultNames32(instrumentHandle, selectorString, null, resultNamesBufferSize, out actualResultNamesSize, out defaultResultExists);
                if (resultNamesBufferSize < 0)
                {
                    resultNames = null;
                    return resultNamesBufferSize;
                }

                var nativeResultNames = new StringBuilder(actualResultNamesSize);
                returnValue = GetAllNamedResultNames32(instrumentHandle, selectorString, nativeResultNames, actualResultNamesSize, out resultNamesBufferSize, out defaultResultExists);
                resultNames = nativeResultNames.ToString();
                return returnValue;
            }
        }

        /// <summary>
        /// Forwards the units int unchanged. ConfigureReferenceLevel reads its value in these
        /// units.
        /// </summary>
        internal static int ConfigureReferenceLevelUnits(RFmxInstrMXHandle instrumentHandle, string selectorString, int referenceLevelUnits)
        {
            if (IsSixtyFourBitProcess)
            {
                return ConfigureReferenceLevelUnits64(instrumentHandle, selectorString, referenceLevelUnits);
            }
            else
            {
                return ConfigureReferenceLevelUnits32(instrumentHandle, selectorString, referenceLevelUnits);
            }
        }

        /// <summary>
        /// reset is converted from bool to 1 or 0, and reserved is forwarded as it was given.
        /// Unlike AnalyzeIQ, there is no averaging output to convert.
        /// </summary>
        internal static int AnalyzeIQ1Waveform(RFmxInstrMXHandle instrumentHandle, string selectorString, string resultName, double x0, double dx, ComplexSingle[] complexWaveformData, int arraySize, bool reset, long reserved)
        {
            if (IsSixtyFourBitProcess)
            {
                return AnalyzeIQ1Waveform64(instrumentHandle, selectorString, resultName, x0, dx, complexWaveformData, arraySize, Convert.ToInt32(reset), reserved);
            }
            else
            {
                return AnalyzeIQ1Waveform32(instrumentHandle, selectorString, resultName, x0, dx, complexWaveformData, arraySize, Convert.ToInt32(reset), reserved);
            }
        }

        #endregion

        /// <summary>
        /// Initialised once from Environment.Is64BitProcess when the class's static fields are set
        /// up, which happens before any wrapper reads it. A process's bitness does not change while
        /// it runs, so the cached value holds for every later call.
        /// </summary>
        private static readonly bool IsSixtyFourBitProcess = Environment.Is64BitProcess;
    }
}
