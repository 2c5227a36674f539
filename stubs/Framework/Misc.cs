// Stand-in for the DTM framework's constant holders, trace helpers and helper namespaces (the real framework cannot be had here); written from the callers.

using System.Diagnostics;
using System.Globalization;

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>User levels as the frame sets them (compared with plain ints).</summary>
    public static class APPLEVEL
    {
        public const int MAINTENANCE = 2;
        public const int SERVICE = 3;
    }

    /// <summary>Notification flags (tested with &amp; on the int stateInfo).</summary>
    public static class AppletItemState
    {
        /// <summary>The notification answers the view's own call; ProcessVariable ignores it.</summary>
        public const int NOTIFY_CLIENT_CALL = 0x1000;
    }

    public static class DTGSVItemManagerWrapper
    {
        /// <summary>Notification states SensorSetup ignores.</summary>
        public enum StateInfo
        {
            StateInfoNotAvailableChanged = 0x10000,
            StateInfoViewSpecific = 0x20000,
        }
    }

    /// <summary>Writes trace messages to System.Diagnostics.Trace.</summary>
    public class DTGDebuggerHelper
    {
        private static readonly DTGDebuggerHelper instance = new DTGDebuggerHelper();

        private DTGDebuggerHelper()
        {
        }

        public static DTGDebuggerHelper GetInstance
        {
            get { return instance; }
        }

        public void DTGTraceMessage(string component, Severity severity, string message)
        {
            Trace.WriteLine(component + ": " + message, severity.ToString());
        }
    }

    /// <summary>Writes error messages to System.Diagnostics.Trace.</summary>
    public static class DebugTrace
    {
        public static void LogError(string component, string message)
        {
            Trace.TraceError("{0}: {1}", component, message);
        }
    }
}

namespace DTG.Helper
{
    public static class DTGHelper
    {
        /// <summary>
        /// Formats a numeric item text in the given culture with the given number of decimals;
        /// a text that is no number (for example an enumeration text) comes back unchanged.
        /// </summary>
        public static string ConvertToCultureSpecificNumericValue(CultureInfo culture, string value, int precision)
        {
            double number;
            if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return value;
            return number.ToString("F" + precision, culture);
        }
    }
}

// The namespaces below are named by `using` directives in the project's files but nothing used is
// declared in them; each holds one internal empty type so that the namespace exists.

namespace DTGSVItemManager
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace DTGMenuState
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace DTGDialog
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace DRAVEVIO.DTM500.Resource5
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace DRAVEVIO.DTM500.Resource5.GUI
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace DRAVEVIO.DTM500.Resource5.DD
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace DRAVEVIO.DTM500.SVHART264
{
    internal static class NamespacePlaceholder
    {
    }
}
