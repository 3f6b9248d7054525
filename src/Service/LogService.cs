/*
 * Wraps one NLog logger created for this class, so any code can write a debug-level message with a
 * single static call.
 */
using NLog;

namespace 精算システム_公ます.Service
{
    public static class LogService
    {
        static Logger logger = LogManager.GetCurrentClassLogger();

        public static void PrintDebugLog(string str)
        {
            logger.Debug(str);
        }
    }
}
