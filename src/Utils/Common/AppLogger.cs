/*
 * Creates loggers from one shared factory that writes to the console, built once before the class
 * is first used.
 */
using System;
using Microsoft.Extensions.Logging;

namespace PELDEBEX.Utils.Common
{
    public static class AppLogger
    {
        private static readonly ILoggerFactory m_loggerFactory = LoggerFactory.Create(builder => builder.AddConsole());

        public static ILogger CreateLogger(Type type)
        {
            return m_loggerFactory.CreateLogger(type);
        }
    }
}
