/*
 * Sends application log messages through one log4net logger, and the assembly attribute makes
 * log4net load its XML configuration and reload it when it changes. The string overloads pass text
 * straight to the logger. The exception overloads go through two WriteLog steps: the first builds
 * a captioned report of the exception, and the second adds a marker and picks the logger method by
 * level.
 */
using System;
using System.Text;
using log4net;
using System.Windows.Forms;

[assembly: log4net.Config.XmlConfigurator(Watch = true)]

namespace Logger
{
    public static class LogWriter
    {
        /// <summary>
        /// Used only by WriteLog to choose which logger method gets the text; the numeric values
        /// play no part in that choice.
        /// </summary>
        private enum LogLevel
        {
            ERROR = 0,
            INFO = 1,
            DEBUG = 2,
            WARN = 3
        }

        /// <summary>
        /// Every method shares this logger, so its appenders and threshold come from the
        /// "systemLogger" entry in the log4net configuration.
        /// </summary>
        private static ILog _logger = LogManager.GetLogger("systemLogger");

        public static void Error(Exception ex,string myMesssage="")
        {
            WriteLog(ex, LogWriter.LogLevel.ERROR,myMesssage);
        }

        public static void Debug(Exception ex, string myMesssage = "")
        {
        }

        public static void Info(Exception ex, string myMesssage = "")
        {
            WriteLog(ex, LogWriter.LogLevel.INFO,myMesssage);
        }

        public static void Warn(Exception ex, string myMesssage = "")
        {
            WriteLog(ex, LogWriter.LogLevel.WARN,myMesssage);
        }

        public static void Error(string msg)
        {
            _logger.Error(msg);
        }


        public static void Info(string msg)
        {
            _logger.Info(msg);
        }


        public static void Warn(string msg)
        {
            _logger.Warn(msg);
        }

        public static void Debug(string msg)
        {
        }

        private static void WriteLog(string msg, LogLevel logLevel)
        {
            // Adds an "<hr>" marker, so "abc" becomes "abc<hr>"; the plain string overloads never
            // reach this method and get no marker.
            msg = string.Format("{0}<hr>", msg);

            if (logLevel == LogLevel.DEBUG)
            {
                _logger.Debug(msg);
            }
            else if (logLevel == LogLevel.ERROR)
            {
                _logger.Error(msg);
            }
            else if (logLevel == LogLevel.INFO)
            {
                _logger.Info(msg);
            }
            else if (logLevel == LogLevel.WARN)
            {
                _logger.Warn(msg);
            }
            else
            {
                _logger.Error(msg);
            }
        }

        private static void WriteLog(Exception ex, LogLevel logLevel,string myMesssage="")
        {
            // The report opens with a line break, so the exception details begin on a new line of
            // output.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine();


            // The custom message is written only when the caller passed non-empty text; the
            // default "" leaves it out.
            if (!string.IsNullOrEmpty(myMesssage))
            {
                sb.AppendFormat("自定义错误信息：{0}", myMesssage);
            }

            // Fields follow one another with no separator; a null InnerException or TargetSite
            // formats as an empty value.
            sb.AppendFormat("异常信息：{0}", ex.Message);
            sb.AppendFormat("内部异常：{0}", ex.InnerException);
            sb.AppendFormat("错误源：{0}", ex.Source);
            sb.AppendFormat("堆栈跟踪：{0}", ex.StackTrace);
            sb.AppendFormat("异常方法：{0}", ex.TargetSite);
            sb.AppendFormat("异常类型：{0}", ex.GetType().ToString());
            WriteLog(sb.ToString(), logLevel);
        }
    }
}
