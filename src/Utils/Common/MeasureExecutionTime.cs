using System;
using System.Diagnostics;
using Microsoft.Extensions.Logging;

namespace PELDEBEX.Utils.Common
{
    /// <summary>
    /// Logs its text and the time elapsed since it was created when it is disposed.
    /// </summary>
    public sealed class MeasureExecutionTime : IDisposable
    {
        private static readonly ILogger m_logger = AppLogger.CreateLogger(typeof(MeasureExecutionTime));

        private readonly string m_text;
        private readonly Stopwatch m_stopwatch = Stopwatch.StartNew();

        public MeasureExecutionTime(string text)
        {
            m_text = text;
        }

        public void Dispose()
        {
            m_logger.LogInformation("{Text} took {ElapsedMilliseconds} ms", m_text, m_stopwatch.ElapsedMilliseconds);
        }
    }
}
