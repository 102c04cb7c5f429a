/*
 * Holds one log entry with its text, priority and the local time, formatted to the second.
 */
using System;

namespace notes
{
    public class logItem
    {
        public DateTime    when;
        public string      message;
        public logPriority priority;

        public logItem(string messageToSet, logPriority priorityToSet)
        {
            // The time is taken when the entry is built, not when a window later shows it.
            when = DateTime.Now;
            message = messageToSet;
            priority = priorityToSet;
        }

        // what the manager's status label and the log window show
        public override string ToString()
        {
            return when.ToString("yyyy-MM-dd HH:mm:ss") + "  " + priority.ToString() + ": " + message;
        }
    }
}
