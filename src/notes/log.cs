/*
 * Hands each message to the handlers attached to logEvent, dropping Debug entries unless debug
 * mode is on.
 */
namespace notes
{
    public static class log
    {
        public delegate void logEventTemplate(logItem toLog);

        // every window that shows the log listens here
        public static event logEventTemplate logEvent;

        public static void add(string message, logPriority priority)
        {
            if (priority == logPriority.Debug && settings.debugMode == false)
                return;

            // Copying the delegate first means a handler detached between the check and the call
            // can't leave null to invoke.
            logEventTemplate listeners = logEvent;
            if (listeners != null)
                listeners(new logItem(message, priority));
        }
    }
}
