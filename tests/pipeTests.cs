using System.IO;
using System.IO.Pipes;
using Xunit;

namespace notes.Tests
{
    // runs first: the first notesManager of the test process is the one that gets the pipe
    public class pipeTests : harness
    {
        [Fact]
        public void anEmptyCommandLineOverThePipeBringsTheManagerUp()
        {
            start();
            manager.hideForm();
            Assert.False(manager.Visible);

            // The name has to be the exact pipe name the manager opens. An empty command line just
            // shows the manager.
            using (NamedPipeClientStream client = new NamedPipeClientStream(".", "notesManager.CommPipe.ht8x3sGEXaTYaus4MIJHFg3A6", PipeDirection.InOut))
            {
                // Times out after 5000 ms if this process has no manager holding the pipe, which
                // is why this collection runs first.
                client.Connect(5000);
                StreamWriter writer = new StreamWriter(client);
                writer.WriteLine("");
                writer.Flush();

                waitFor(() => manager.Visible);
            }
        }
    }
}
