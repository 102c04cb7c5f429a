/*
 * Checks how a note's title is derived from its file's first line, both in the note list and in an
 * open editor, and how ListViewItemComparer orders note rows by column and direction. Note files
 * are written through the harness, wrapped in note objects, and their names, list cells and
 * comparisons are asserted.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace notes.Tests
{
    public class noteTests : harness
    {
        [Fact]
        public void titlesAreTheFirstLineCutOrANewNoteName()
        {
            // The line is 80 characters long, so it is longer than both title limits checked
            // below.
            string longLine = new string('a', 40) + new string('b', 40);
            // Padding around the first line is trimmed, and nothing after the line break is used.
            note plain = new note(new FileInfo(note("a.txt", "  First line  \r\nsecond")));
            note cut = new note(new FileInfo(note("b.txt", longLine)));
            note shortLine = new note(new FileInfo(note("c.txt", "abc\nlonger second line")));
            note empty = new note(new FileInfo(note("d.txt", "")));

            Assert.Equal("First line", plain.name);
            // In the list, a long first line is cut to its first 48 characters.
            Assert.Equal(longLine.Substring(0, 48), cut.name);
            // A first line as short as "abc" is not used; the title falls back to the creation
            // time, including seconds.
            string created = shortLine.fInfo.CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
            Assert.Equal("New Note - " + created, shortLine.name);
            Assert.StartsWith("New Note - ", empty.name);

            start();
            editor e = open(longLine.Substring(0, 48));
            // The open editor allows a longer title than the list: refreshName returns the first
            // 64 characters of the same line.
            Assert.Equal(longLine.Substring(0, 64), e.refreshName());
            get<RichTextBox>(e, "editorText").Text = "\n\nsecond";
            // With an empty first line the editor also falls back, but this name stops at minutes.
            Assert.Equal("New Note - " + cut.fInfo.CreationTime.ToString("yyyy-MM-dd HH:mm"), e.refreshName());
        }

        [Fact]
        public void comparerSortsTextSizeAsANumberAndNoneByLoadOrder()
        {
            // Each text is 10 title characters plus padding: 10 + 1224 = 1234 for big, and 10 +
            // 989 = 999 for small.
            note big = new note(new FileInfo(note("a.txt", "Bravo note" + new string('x', 1224))));
            note small = new note(new FileInfo(note("b.txt", "Alpha note" + new string('x', 989))));
            big.id = 0;
            small.id = 1;
            // The size column shows the character count with a thousands separator.
            Assert.Equal("1,234", big.lvItem.SubItems[3].Text);

            // Ascending order puts 999 before 1,234, so the comparer reads the size cells as
            // numbers; an ordinal string comparison would put "1,234" first.
            Assert.True(new ListViewItemComparer(3, sortDirections.asc).Compare(small.lvItem, big.lvItem) < 0);
            Assert.True(new ListViewItemComparer(3, sortDirections.desc).Compare(small.lvItem, big.lvItem) > 0);
            Assert.True(new ListViewItemComparer(0, sortDirections.asc).Compare(small.lvItem, big.lvItem) < 0);
            Assert.True(new ListViewItemComparer(0, sortDirections.desc).Compare(small.lvItem, big.lvItem) > 0);
            // With no sort direction, rows compare by id, whatever the column: small (id 1) comes
            // after big (id 0).
            Assert.True(new ListViewItemComparer(0, sortDirections.none).Compare(small.lvItem, big.lvItem) > 0);
            Assert.True(new ListViewItemComparer(3, sortDirections.none).Compare(small.lvItem, big.lvItem) > 0);
        }
    }
}
