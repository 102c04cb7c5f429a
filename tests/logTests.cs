/*
 * Checks how log lines reach the manager: the status label shows the last standard line, the log
 * window's list collects shown lines, debug lines appear only after F11 turns debug mode on, and
 * critical lines open the log window only when focus stealing is allowed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace notes.Tests
{
    public class logTests : harness
    {
        [Fact]
        public void logLinesShowInTheStatusLabelAndTheLogWindow()
        {
            start();

            call(manager, "showLog_LinkClicked", null, null);
            Assert.True(manager.logger.Visible);
            // The manager logs this line itself while starting, and the assertion needs its exact
            // spelling.
            Assert.Contains("Program initilized.", logLines());

            log.add("a standard line", logPriority.Standard);
            Assert.EndsWith("a standard line", get<Label>(manager, "lastLog").Text);
            Assert.Equal("a standard line", logLines().Last());
        }

        [Fact]
        public void debugLinesNeedDebugModeAndCriticalOnesPopUpWhenAllowed()
        {
            start();

            log.add("hidden debug line", logPriority.Debug);
            Assert.DoesNotContain("hidden debug line", logLines());
            key(manager, "notesManager_KeyDown", Keys.F11);
            log.add("shown debug line", logPriority.Debug);
            Assert.Contains("shown debug line", logLines());

            log.add("quiet critical line", logPriority.Critical);
            Assert.False(manager.logger.Visible);
            settings.allowFocusStealing = true;
            log.add("loud critical line", logPriority.Critical);
            Assert.True(manager.logger.Visible);
        }
    }
}
