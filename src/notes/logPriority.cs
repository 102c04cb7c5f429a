namespace notes
{
    public enum logPriority
    {
        Debug,     // only shown while settings.debugMode is on
        Standard,
        Critical   // may pop up the log window (settings.allowFocusStealing)
    }
}
