// Stand-in for the Cliver IconRoutines helper (outside code that no package serves):
// only the member notesManager calls, the icon of the running executable.
using System.Drawing;
using System.Windows.Forms;

namespace Cliver
{
    public static class IconRoutines
    {
        public static Icon HostIcon
        {
            get { return Icon.ExtractAssociatedIcon(Application.ExecutablePath); }
        }
    }
}
