/*
 * Holds logging settings as bit flags: logLevel combines DBG_ERROR, DBG_INFO and DBG_DEBUG,
 * logMode combines MODE_FILE and MODE_NOSAPSYS, and each predicate tests one bit after treating
 * null as 0.
 */
using System;
namespace ArchiveLinkCommon
{
    public class AppLoggerConfig
    {
        /// <summary>
        /// Mode bits combine: logMode 9 (8 | 1) enables the file target and reports no SAP access,
        /// while MODE_UDP is 0, meaning no bits set.
        /// </summary>
        public const Int32 MODE_NOSAPSYS = 8;
        public const Int32 MODE_UDP = 0;
        public const Int32 MODE_FILE = 1;
        public const Int32 DBG_ERROR = 1;
        public const Int32 DBG_INFO = 2;
        public const Int32 DBG_DEBUG = 4;
        public const Int32 DBG_ALL = 7;
        public String logFile { get; set; }
        public Int32? logLevel { get; set; }
        public Int32? logMode { get; set; }
        public Int32 getLogMode()
        {
            return ((logMode != null) ? logMode.Value : MODE_UDP);
        }
        public Int32 getLogLevel()
        {
            return ((logLevel != null) ? logLevel.Value : 0);
        }
        public Boolean isNoSapAccess()
        {
            return ((getLogMode() & MODE_NOSAPSYS) == MODE_NOSAPSYS);
        }
        public Boolean isLogError()
        {
            return ((getLogLevel() & DBG_ERROR) == DBG_ERROR);
        }

        public Boolean isLogInfo()
        {
            return ((getLogLevel() & DBG_INFO) == DBG_INFO);
        }

        public Boolean isLogDebug()
        {
            return ((getLogLevel() & DBG_DEBUG) == DBG_DEBUG);
        }

        /// <summary>
        /// Requires both a non-empty file name and the MODE_FILE bit.
        /// </summary>
        public Boolean hasLogModeFile() { return (!String.IsNullOrEmpty(logFile) && ((getLogMode() & MODE_FILE) == MODE_FILE)); }
    }
}
