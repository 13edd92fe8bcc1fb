/*
 * Logging settings for metric format, target loggers and when responses are logged.
 */
using System;

namespace Amazon
{
    public enum LogMetricsFormatOption
    {
        Standard = 0,
        JSON = 1
    }

    /// <summary>
    /// Bit flags, so values combine with OR: Log4Net | UnityLogger is 5.
    /// </summary>
    [Flags]
    public enum LoggingOptions
    {
        None = 0,
        Log4Net = 1,
        SystemDiagnostics = 2,
        UnityLogger = 4
    }

    public enum ResponseLoggingOption
    {
        Never = 0,
        OnError = 1,
        Always = 2
    }
}
