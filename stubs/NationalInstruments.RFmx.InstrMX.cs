// Stand-in for the maker's NationalInstruments.RFmx.InstrMX assembly, which no registry serves:
// the instrument session and the members of it that the GSM library, its tests and its example call.
// The session itself lives in the native stand-in niRFmxGSM (stubs/niRFmxGSM.c).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NationalInstruments.RFmx.InstrMX.Internal;

namespace NationalInstruments.RFmx.InstrMX
{
    /// <summary>A signal configuration of one personality, kept by its instrument session.</summary>
    public interface ISignalConfiguration
    {
        string SignalConfigurationName { get; }

        Type SignalConfigurationType { get; }
    }

    /// <summary>An error reported by the RFmx driver.</summary>
    public class RFmxException : Exception
    {
        public RFmxException(string message) : base(message)
        {
        }
    }

    /// <summary>An instrument session on the simulated analyzer of the native stand-in.</summary>
    public class RFmxInstrMX : IDisposable
    {
        private readonly RFmxInstrMXHandle _handle;
        private readonly List<ISignalConfiguration> _signals = new List<ISignalConfiguration>();

        public RFmxInstrMX(string resourceName, string optionString)
        {
            IntPtr handle;
            int status = RFmxInstrMXNativeImpl.Initialize(resourceName, optionString, out handle);
            if (status < 0)
            {
                throw new RFmxException("The instrument session could not be opened. Error Code: " + status);
            }
            _handle = new RFmxInstrMXHandle(handle, true);
            Impl = new RFmxInstrMXImpl(this);
        }

        public object SignalLock { get; } = new object();

        public RFmxInstrMXImpl Impl { get; }

        public RFmxInstrMXHandle DangerousGetSafeHandle() => _handle;

        public ISignalConfiguration FindSignal(Type signalType, string signalName)
        {
            return _signals.Find(s => s.SignalConfigurationType == signalType && string.Equals(s.SignalConfigurationName, signalName, StringComparison.OrdinalIgnoreCase));
        }

        public void AddSignal(ISignalConfiguration signal) => _signals.Add(signal);

        public void RemoveSignal(ISignalConfiguration signal) => _signals.Remove(signal);

        // The native session is gone: forget the signal configurations opened on it.
        public void RemoveCurrentResourceFromMap() => _signals.Clear();

        public void Close()
        {
            _signals.Clear();
            _handle.Dispose();
        }

        public void Dispose() => Close();
    }
}

namespace NationalInstruments.RFmx.InstrMX.Internal
{
    /// <summary>The native session handle: the first parameter of every driver call.</summary>
    public sealed class RFmxInstrMXHandle : SafeHandle
    {
        public RFmxInstrMXHandle(IntPtr handle, bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
        {
            SetHandle(handle);
        }

        public override bool IsInvalid => handle == IntPtr.Zero;

        protected override bool ReleaseHandle() => RFmxInstrMXNativeImpl.Close(handle) >= 0;
    }

    /// <summary>The session calls that the personalities make on their instrument session.</summary>
    public sealed class RFmxInstrMXImpl
    {
        // ERR_INVALID_SESSION of the native stand-in, stubs/niRFmxGSM.c.
        private const int InvalidSessionErrorCode = -380001;
        private readonly RFmxInstrMX _session;

        internal RFmxInstrMXImpl(RFmxInstrMX session)
        {
            _session = session;
        }

        public static bool IsErrorCodeForInvalidHandle(int errorCode) => errorCode == InvalidSessionErrorCode;

        public int CheckIfSignalExists(string signalName, out bool signalExists, out int personality)
        {
            int exists;
            int status = RFmxInstrMXNativeImpl.CheckIfSignalExists(_session.DangerousGetSafeHandle(), signalName, out exists, out personality);
            signalExists = exists != 0;
            return status;
        }

        public int CreateDefaultSignalConfiguration(string signalName, int personalityId)
        {
            return RFmxInstrMXNativeImpl.CreateDefaultSignalConfiguration(_session.DangerousGetSafeHandle(), signalName, personalityId);
        }
    }

    /// <summary>The session functions of the native stand-in.</summary>
    public static class RFmxInstrMXNativeImpl
    {
        private const string NativeDllName = "niRFmxGSM.dll";

        public static readonly RFmxInstrMXHandle NullInstrumentHandle = new RFmxInstrMXHandle(IntPtr.Zero, false);

        [DllImport(NativeDllName, EntryPoint = "RFmxInstr_Initialize")]
        internal static extern int Initialize(string resourceName, string optionString, out IntPtr handle);

        [DllImport(NativeDllName, EntryPoint = "RFmxInstr_Close")]
        internal static extern int Close(IntPtr handle);

        [DllImport(NativeDllName, EntryPoint = "RFmxInstr_CheckIfSignalExists")]
        internal static extern int CheckIfSignalExists(RFmxInstrMXHandle handle, string signalName, out int signalExists, out int personality);

        [DllImport(NativeDllName, EntryPoint = "RFmxInstr_CreateDefaultSignalConfiguration")]
        internal static extern int CreateDefaultSignalConfiguration(RFmxInstrMXHandle handle, string signalName, int personalityId);
    }
}
