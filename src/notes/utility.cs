/*
 * Converts between runtime objects and the text the settings keep: a font as family and size, and
 * a window placement as Base64 of its raw bytes, copied through a pinned buffer. It also reads and
 * writes a text file, measures screen DPI, builds a copy menu for read-only text boxes, and forces
 * a full garbage collection.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace notes
{
    public static class utility
    {
        // "Family; size", as the settings keep a font
        public static string getFontString(Font f)
        {
            // Formatting the size with the invariant culture keeps a '.' decimal, as in 8.25,
            // which getFontFromString parses back with the same culture.
            return f.Name + "; " + f.SizeInPoints.ToString(CultureInfo.InvariantCulture);
        }

        // Reads back getFontString; text it can't read gives the default font
        public static Font getFontFromString(string fontString)
        {
            try
            {
                string[] parts = fontString.Split(';');
                // A null string, a missing size or a bad number each throws here and lands in the
                // catch.
                return new Font(parts[0].Trim(), float.Parse(parts[1], CultureInfo.InvariantCulture));
            }
            catch (Exception)
            {
                return Control.DefaultFont;
            }
        }

        // The placement as one line of Base64 (no '~', no line break)
        public static string winPlacementToString(NativeMethods.WINDOWPLACEMENT placement)
        {
            // The buffer is exactly the marshalled size of the struct. Pinning stops the collector
            // from moving it while StructureToPtr writes through its raw address.
            byte[] bytes = new byte[Marshal.SizeOf(placement)];
            GCHandle pin = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                // false: the fresh buffer holds nothing that would need freeing first.
                Marshal.StructureToPtr(placement, pin.AddrOfPinnedObject(), false);
            }
            finally
            {
                pin.Free();
            }
            return Convert.ToBase64String(bytes);
        }

        // Throws on text that isn't a placement
        public static NativeMethods.WINDOWPLACEMENT stringToWinPlacement(string placementString)
        {
            byte[] bytes = Convert.FromBase64String(placementString);
            // Text that isn't Base64 has already thrown in FromBase64String. Text of the wrong
            // size is rejected here, before any bytes are read into the struct.
            if (bytes.Length != Marshal.SizeOf(typeof(NativeMethods.WINDOWPLACEMENT)))
                throw new FormatException("Window placement has " + bytes.Length + " bytes");

            GCHandle pin = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                // The pin is freed in finally once the struct has been read out, even if
                // PtrToStructure throws.
                return (NativeMethods.WINDOWPLACEMENT)Marshal.PtrToStructure(pin.AddrOfPinnedObject(), typeof(NativeMethods.WINDOWPLACEMENT));
            }
            finally
            {
                pin.Free();
            }
        }

        // "<file>:<stream>" is an alternate data stream on NTFS; elsewhere a file of that name beside the file
        public static string readAltDataStream(string path)
        {
            // A missing path reads as empty text instead of throwing.
            if (File.Exists(path) == false)
                return "";
            return File.ReadAllText(path);
        }

        public static void writeAltDataStream(string path, string text)
        {
            File.WriteAllText(path, text);
        }

        public static float getScalingFactor()
        {
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                // 96 DPI is the 100% baseline, so 120 DPI gives 1.25 and 144 gives 1.5; the zero
                // handle measures the screen.
                return g.DpiX / 96.0f;
            }
        }

        // Copy / Select All for a read-only RichTextBox
        public static ContextMenuStrip rtbContextMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("&Copy", null, delegate (object sender, EventArgs e)
            {
                // SourceControl is the control the menu was opened on, so one menu can serve
                // several boxes; other controls are ignored.
                RichTextBox box = menu.SourceControl as RichTextBox;
                if (box != null)
                    box.Copy();
            });
            menu.Items.Add("Select &All", null, delegate (object sender, EventArgs e)
            {
                RichTextBox box = menu.SourceControl as RichTextBox;
                if (box != null)
                    box.SelectAll();
            });
            return menu;
        }

        public static void minimizeMemory()
        {
            // The second collection reclaims objects whose finalizers have just finished running
            // in WaitForPendingFinalizers.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
    }
}
