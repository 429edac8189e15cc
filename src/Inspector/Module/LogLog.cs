/*
 * Routes messages to log4net and keeps a static text buffer for display. Init sets up the root
 * logger in code with console output and a date-rolling file. Info and Error then log each
 * message, append it to logView with a line break, store it in logViewLast and raise
 * LogUpdateEvent so a listener can redraw. ResetLogView empties the buffer and raises the event
 * again.
 */
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using System;
using System.Reflection;

namespace Inspector.Module
{
    class LogLog
    {
        public delegate void LogMsgUpdated();
        public static event LogMsgUpdated LogUpdateEvent;

        public static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public static string logView = "";
        public static string logViewLast = "";

        /// <summary>
        /// Each call attaches a new console appender and a new file appender to the root logger.
        /// </summary>
        public static void Init(string path)
        {
            log4net.Repository.ILoggerRepository repository = LogManager.GetRepository();
            repository.Configured = true;
            ConsoleAppender consoleAppender = new ConsoleAppender();
            consoleAppender.Name = "Console";
            consoleAppender.Layout = new PatternLayout("%d [%t] %-5p %c - %m%n");

            RollingFileAppender roller = new RollingFileAppender();
            roller.Name = "RollingFile";
            roller.AppendToFile = true;

            roller.DatePattern = "-yyyy-MM-dd";
            roller.File = path;
            roller.RollingStyle = RollingFileAppender.RollingMode.Date;
            roller.Layout = new PatternLayout("%d [%t] %-5p %c - %m%n");

            Hierarchy hierarchy = (Hierarchy)repository;
            hierarchy.Root.AddAppender(consoleAppender);
            hierarchy.Root.AddAppender(roller);

            // This opens the file using the settings above, so it has to come after File,
            // DatePattern and RollingStyle are set.
            roller.ActivateOptions();

            hierarchy.Root.Level = Level.All;
        }

        public static void Info(string msg)
        {
            // Info always writes to log4net, as Error does; the log view is kept only while
            // LogUpdateEvent has a subscriber.
            log.Info(msg);
            if (LogUpdateEvent != null)
            {
                logView = logView + msg + "\r\n";
                logViewLast = msg;
                LogUpdateEvent();
            }
        }

        /// <summary>
        /// Unlike Info, this appends to logView even when nothing is subscribed, so errors stay in
        /// the buffer for a viewer that attaches later.
        /// </summary>
        public static void Error(string msg)
        {
            log.Error(msg);
            logView = logView + msg + "\r\n";
            logViewLast = msg;
            LogUpdateEvent?.Invoke();
        }

        public static void ResetLogView()
        {
            logView = "";
            LogUpdateEvent?.Invoke();
        }
    }
}
