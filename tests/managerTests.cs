using System;
using System.Linq;
using Xunit;

namespace notes.Tests
{
    public class managerTests : harness
    {
        [Fact]
        public void startListsEveryNoteByItsFirstLine()
        {
            note("2026-01-01 10.00.00.txt", "Shopping list\r\nmilk\r\n");
            note("2026-01-02 10.00.00.txt", "Meeting notes\nagenda");

            start();

            Assert.Equal(new[] { "Meeting notes", "Shopping list" }, titles().OrderBy(t => t));
        }
    }
}
