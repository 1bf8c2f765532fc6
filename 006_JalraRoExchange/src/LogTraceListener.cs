/*
 * Singleton EWS trace listener that, while IsEnabled is true, forwards each trace as
 * "[type]message" to the OnLog subscribers and to the NLog logger named by EwsService.loggerName.
 */
using System;
using System.Linq;
using Microsoft.Exchange.WebServices.Data;
using NLog;

namespace JalraRo.Exchange
{
    // For logging ews options
    public class LogTraceListener : ITraceListener
    {
        private static readonly LogTraceListener instance = new LogTraceListener();
        private static readonly ILogger logger = LogManager.GetLogger(EwsService.loggerName);
        public delegate void LogHandler(string msg);
        private LogHandler onLog;

        public bool IsEnabled { get; set; }
        public static LogTraceListener Instance
        {
            get { return instance;}
        }

        private LogTraceListener ()
        {
        }

        public event LogHandler OnLog
        {
            add
            {
                // A handler that is already in the invocation list is not added again, so each
                // subscriber gets every message once.
                if (onLog == null || !onLog.GetInvocationList().Contains(value))
                    onLog += value;
            }
            remove
            {
                onLog -= value;
            }
        }

        public void Trace(string traceType, string traceMessage)
        {
            if (IsEnabled)
            {
                // Goes through Instance, which is this same object because the constructor is
                // private.
                Instance.onLog?.Invoke(string.Format("[{0}]{1}", traceType, traceMessage));
                logger.Debug("[{0}]{1}", traceType, traceMessage);
            }
        }
    }
}
