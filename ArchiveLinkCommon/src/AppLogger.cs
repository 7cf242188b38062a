/*
 * Wraps an NLog logger whose Debug, Info and Error calls are filtered by an AppLoggerConfig's
 * level bits on every call. The constructor either keeps the global class logger or builds a
 * private one from its own LogFactory, so its file and UDP targets leave the global NLog
 * configuration untouched.
 */
using System;
using NLog;
using NLog.Config;
using NLog.Targets;
using NLog.Layouts;
namespace ArchiveLinkCommon
{
    public class AppLogger
    {
        /// <summary>
        /// Used by the file target; the time-format colons are backslash-escaped so NLog's layout
        /// parser does not treat them as option separators.
        /// </summary>
        private static String LogEntryLayout = "${date:format=yyyy-MM-dd HH\\:mm\\:ss.fff} thread[${threadid}] (${level:uppercase=true}): ${message}. ${exception:format=ToString}";
        public AppLoggerConfig config { get; private set; }
        private NLog.Logger logger = LogManager.GetCurrentClassLogger();
        private AppLogger(AppLoggerConfig cfg)
        {
            config = cfg;
            // Only an explicit level of 0 keeps the global logger; a null level still builds the
            // custom logger, though getLogLevel then reports 0 and suppresses Debug, Info and
            // Error.
            if (cfg.logLevel == 0)
            {
                return;
            }
            logger = CreateCustomLogger();
        }
        /// <summary>
        /// Unlike the methods below, Trace ignores config.logLevel; only the chosen logger's NLog
        /// rules decide whether it is written.
        /// </summary>
        public void Trace(String message, params object[] values)
        {
            logger.Trace(message, values);
        }
        public void Trace(String message)
        {
            logger.Trace(message);
        }
        public void Debug(String message)
        {
            if(config.isLogDebug())
            {
                logger.Debug(message);
            }
        }
        public void Debug(String message, params object[] values)
        {
            if (config.isLogDebug())
            {
                logger.Debug(message, values);
            }
        }
        public void Info(String message, params object[] values)
        {
            if (config.isLogInfo())
            {
                logger.Info(message, values);
            }
        }
        public void Info(String message)
        {
            if(config.isLogInfo())
            {
                logger.Info(message);
            }
        }
        public void Error(String message)
        {
            if(config.isLogError())
            {
                logger.Error(message);
            }
        }
        public void Error(String message, params object[] values)
        {
            if(config.isLogError())
            {
                logger.Error(message, values);
            }
        }
        public static AppLogger getInstance(AppLoggerConfig loggerConfig)
        {
            return new AppLogger(loggerConfig);
        }
        public Boolean NoSapAccess()
        {
            // Returns false when no config is present.
            return config != null && config.isNoSapAccess();
        }
        private Logger CreateCustomLogger()
        {
            LogFactory factory = new LogFactory();
            LoggingConfiguration logConfig = new LoggingConfiguration();
            // create file target to write the log into <logFile>, but only if filename is set
            if (config.hasLogModeFile())
            {
                FileTarget fileTarget = new FileTarget()
                {
                    Name = "file_log",
                    FileName = config.logFile,
                    Layout = LogEntryLayout,
                    FileAttributes = Win32FileAttributes.WriteThrough,
                    ConcurrentWrites = true,
                    AutoFlush = true
                };

                logConfig.AddTarget("file_log", fileTarget);
                // The range is Trace through Error, so Fatal entries skip the file.
                LoggingRule rule = new LoggingRule("*", NLog.LogLevel.Trace, NLog.LogLevel.Error, fileTarget);
                logConfig.LoggingRules.Add(rule);
            }

            NLogViewerTarget udpTarget = new NLogViewerTarget()
            {
                Name = "udp_log",
                Address = "udp://localhost:7071"
            };
            logConfig.AddTarget("udp_log", udpTarget);
            // Added whatever the log mode, so every entry the wrapper passes also goes to the
            // local UDP viewer.
            LoggingRule udpRule = new LoggingRule("*", NLog.LogLevel.Trace, udpTarget);
            logConfig.LoggingRules.Add(udpRule);

            factory.Configuration = logConfig;

            return factory.GetCurrentClassLogger();
        }
        public static AppLogger getDefault()
        {
            // DBG_ALL enables all three levels; MODE_UDP sets no mode bits and logFile is null, so
            // only the UDP target exists.
            return new AppLogger(new AppLoggerConfig() { logLevel = AppLoggerConfig.DBG_ALL, logMode = AppLoggerConfig.MODE_UDP, logFile = null });
        }
    }
}
