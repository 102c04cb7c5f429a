using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace notes
{
    public class note
    {
        public string         name;          // the title of the note
        public FileInfo       fInfo;
        public editor         editorWindow;  // remains null if not open (because editor wasn't created yet)
        public ListViewItem   lvItem;        // filled in at the beginning
        public long           id;            // zero until set at runtime
        public DateTime       lastInternalSave = new DateTime(0);  // when my code writes to the disk
        public DateTime       lastExternalSave = new DateTime(0);  // when somebody else does
        public bool           savedWinPlacement;           // should winPlacement contain valid data? Assume false until set to true
        public NativeMethods.WINDOWPLACEMENT winPlacement; // if note is open, it is copied here. If calendar is open, it is read from disk here.
        public int            savedCaret = -1;     // copy of caret position or -1 for none set
        public bool           changeNotification;  // true == outside change (unsaved editor may conflict)

        public note(FileInfo file)
        {
            fInfo = file;
            lastExternalSave = fInfo.LastWriteTime;
            name = "";
            editorWindow = null;  // no editor for this guy yet
            lvItem = new ListViewItem(new string[] {name, fInfo.CreationTime.ToString("yyyy-MM-dd  HH:mm:ss"), fInfo.LastWriteTime.ToString("yyyy-MM-dd  HH:mm:ss"), fInfo.Length.ToString("N0") });
            lvItem.Tag = this;   // pointing back to our note object lets me connect listview<->notesManager GUI<->note
            savedWinPlacement = false;  // we will be stuck with the defaults until the first save happens
            refreshName();
        }

        public string refreshName()
        {
            // updates the title
            char[] buffer = new char[49];
            int i = 0;
            try {
                StreamReader sr = File.OpenText(fInfo.FullName);
                // Read the first line checking for 0 in the Buffer
                if (sr.Read(buffer, 0, 48) > 2)
                {
                    i = 0;
                    while (i < 48)
                    {
                        if (buffer[i] == '\n' || buffer[i] == '\r' || buffer[i] == 0)
                            break;
                        i++;
                    }
                    buffer[i] = '\0';
                }
                sr.Close();
                // output the buffer
                if (i > 3 )
                    name = new string(buffer, 0, i).Trim();
            } catch (Exception) {
                name = fInfo.Name;
            }
            if (name.Length < 1)
                name = "New Note - " + fInfo.CreationTime.ToString("yyyy-MM-dd HH:mm:ss");

            lvItem.SubItems[0].Text = name;
            lvItem.SubItems[1].Text = fInfo.CreationTime.ToString("yyyy-MM-dd  HH:mm:ss");
            lvItem.UseItemStyleForSubItems = false;
            // figure out if the change notification should be bold formatted
            Font f = lvItem.SubItems[1].Font;
            if (changeNotification)
                lvItem.SubItems[2].Font = new Font(f, FontStyle.Bold);
            else
                lvItem.SubItems[2].Font = f;

            // figure out what the best current data for lastSaved is
            DateTime lastSaved = lastInternalSave;
            if (lastExternalSave > lastInternalSave)
                lastSaved = lastExternalSave;

            long length = fInfo.Length;  // where we'll get it if not open
            if (editorWindow != null) // this note is open - tell us the true length
                length = editorWindow.grabLength();
            
            lvItem.SubItems[2].Text = lastSaved.ToString("yyyy-MM-dd  HH:mm:ss");
            lvItem.SubItems[3].Text = length.ToString("N0");

            return name;
        }
    }

    // Implements the manual sorting of items by columns.
    class ListViewItemComparer : System.Collections.IComparer
    {
        int col;
        sortDirections     sortDir;

        public ListViewItemComparer()
        {
            col = 0;
        }
        public ListViewItemComparer(int column, sortDirections dir)
        {
            col = column;
            sortDir = dir;
        }

        public int Compare(object x, object y)
        {
            int         returnVal = 0;

            if (col == 3) // user wants to sort by size, which is numeric and should use a specific comparison
            {
                double xVal, yVal;
                double.TryParse(((ListViewItem)x).SubItems[col].Text, out xVal);
                double.TryParse(((ListViewItem)y).SubItems[col].Text, out yVal);
                switch (sortDir)
                {
                    case sortDirections.asc:
                        returnVal = xVal.CompareTo(yVal);
                        break;
                    case sortDirections.desc:
                        returnVal = xVal.CompareTo(yVal) * -1;
                        break;
                    case sortDirections.none:
                        {
                            long xId = ((note)((ListViewItem)x).Tag).id;
                            long yId = ((note)((ListViewItem)y).Tag).id;
                            returnVal = xId.CompareTo(yId);
                        }
                        break;
                    default:
                        break;
                }
            }
            else // title, creation date or change date are sorted by string compare
            {
                switch (sortDir)
                {
                    case sortDirections.asc:
                        returnVal = String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                        break;
                    case sortDirections.desc:
                        returnVal = String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text) * -1;
                        break;
                    case sortDirections.none:
                        {
                            long xId = ((note)((ListViewItem)x).Tag).id;
                            long yId = ((note)((ListViewItem)y).Tag).id;
                            returnVal = xId.CompareTo(yId);
                        }
                        break;
                    default:
                        break;
                }
            }
            return returnVal;
        }
    }
}
