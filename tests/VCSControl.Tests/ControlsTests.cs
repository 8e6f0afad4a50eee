/*
 * Drives the grid controls inside a shown Form: a column whose cells hold a text box and a browse
 * button, a button column whose cells can be disabled, and an internal remote-folder enumerator
 * reached through reflection. The grid tests edit cells through the grid's editing control and
 * read back the cell values, or compare painted pixels. The folder tests build a temporary tree
 * and call the enumerator's non-public methods. Their results are read from the collections passed
 * in the argument array.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alvovio.CCF.Controls;
using Xunit;

namespace VCSControl.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void BrowseCell_TypingAndClickingEditTheCell()
        {
            int clicks = 0;
            TextBoxBrowseButtonColumn browse = new TextBoxBrowseButtonColumn();
            browse.ButtonText = "...";
            browse.ButtonVisible = true;
            // Counts the delegate calls across all edits; three edits must give exactly three
            // calls.
            browse.ButtonClickedDelegate = delegate { clicks++; };
            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.Columns.Add(browse);
                form.Controls.Add(grid);
                form.Show();
                // User row-adding is on by default, so the grid also holds a new row, which the
                // final check skips with IsNewRow.
                grid.Rows.Add(2);

                // Each edit sets up the grid's one editing control again; the handler is attached once.
                foreach (int row in new[] { 0, 1, 0 })
                {
                    grid.CurrentCell = grid[0, row];
                    Assert.True(grid.BeginEdit(true));
                    TextBoxBrowseButtonEditingControl ctl = Assert.IsType<TextBoxBrowseButtonEditingControl>(grid.EditingControl);
                    Assert.Equal("...", ctl.Button.Text);
                    Assert.False(ctl.TextBox.ReadOnly);
                    // Row 0 is edited twice, and its second edit writes the same text again.
                    ctl.TextBox.Text = @"C:\data\" + row;
                    ctl.Button.PerformClick();
                    Assert.True(grid.EndEdit());
                }
                Assert.Equal(3, clicks);
                Assert.Equal(new[] { @"C:\data\0", @"C:\data\1" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[0].Value));
            }
        }

        [Fact]
        public void DisableButtonCell_DisabledCellIsPaintedDisabled()
        {
            DataGridViewDisableButtonColumn buttons = new DataGridViewDisableButtonColumn();
            ((DataGridViewDisableButtonCell)buttons.CellTemplate).Enabled = false;
            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.AllowUserToAddRows = false;
                grid.Columns.Add(buttons);
                form.Controls.Add(grid);
                form.Show();
                grid.Rows.Add("Remove");

                // Rows are cloned from the template, so the new cell is disabled too.
                DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)grid[0, 0];
                Assert.False(cell.Enabled);
                // The first cell is painted disabled and then enabled; any pixel difference counts
                // as the disabled look.
                Bitmap disabled = Paint(grid);
                cell.Enabled = true;
                // Marks the cell for repaint so the next DrawToBitmap renders the enabled state.
                grid.InvalidateCell(cell);
                Assert.NotEqual(Pixels(disabled), Pixels(Paint(grid)));
            }
        }

        static Bitmap Paint(DataGridView grid)
        {
            // The cell rectangle is relative to the grid, which matches a bitmap of the whole grid
            // drawn from Point.Empty, so Clone cuts out just that cell.
            Rectangle r = grid.GetCellDisplayRectangle(0, 0, false);
            Bitmap all = new Bitmap(grid.Width, grid.Height);
            grid.DrawToBitmap(all, new Rectangle(Point.Empty, grid.Size));
            return all.Clone(r, all.PixelFormat);
        }

        static IEnumerable<int> Pixels(Bitmap b)
        {
            // Yields ARGB values column by column, so two bitmaps of the same size compare element
            // by element.
            for (int x = 0; x < b.Width; x++)
                for (int y = 0; y < b.Height; y++)
                    yield return b.GetPixel(x, y).ToArgb();
        }

        /// <summary>RemoteFolderEnumerator is internal: it is driven by reflection as its (missing) dialog would.</summary>
        static object Enumerator(string system)
        {
            Type type = typeof(TextBoxBrowseButtonColumn).Assembly.GetType("Alvovio.CCF.Controls.RemoteFolderEnumerator");
            // Builds the internal type with the system name and null as its second argument.
            return Activator.CreateInstance(type, system, null);
        }

        static object Call(object target, string method, params object[] args)
        {
            // Only non-public instance methods are found; GetMethod returns null for a public one
            // and throws when the name is overloaded.
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        [Fact]
        public void RemoteFolders_ListsDrivesAndVisibleFolders()
        {
            string root = Path.Combine(Path.GetTempPath(), "rfe-" + Guid.NewGuid().ToString("N"));
            // Adds a dot-named folder, a folder whose name holds a quote and has a subfolder, and
            // a plain file, so the listing must skip the file and the dot folder and still handle
            // the quote.
            foreach (string dir in new[] { "alpha", "beta", ".hidden", "it's/sub" })
                Directory.CreateDirectory(Path.Combine(root, dir));
            File.WriteAllText(Path.Combine(root, "file.txt"), "");
            try
            {
                object folders = Enumerator(Environment.MachineName);
                Assert.True((bool)Call(folders, "Initialize"));

                object[] args = { new Dictionary<string, int>() };
                Assert.True((bool)Call(folders, "GetSystemDrives", args));
                // The drive map goes from drive name to a number, and C: must map to 3.
                Assert.Equal(3, ((Dictionary<string, int>)args[0])["C:"]);

                // The temporary path is given in backslash form with a trailing backslash; for
                // example, /tmp/rfe-x becomes \tmp\rfe-x\.
                string wmiPath = root.Replace('/', '\\') + "\\";
                args = new object[] { "C:", wmiPath, 0, new ArrayList() };
                Assert.True((bool)Call(folders, "GetFoldersForDrive", args));
                // Only direct children come back, without the dot folder, the file or the nested
                // sub.
                Assert.Equal(new[] { "alpha", "beta", "it's" }, ((ArrayList)args[3]).Cast<string>().OrderBy(n => n));

                args = new object[] { "C:", wmiPath + "it's\\", 0, new ArrayList() };
                Assert.True((bool)Call(folders, "GetFoldersForDrive", args));
                Assert.Equal(new[] { "sub" }, ((ArrayList)args[3]).Cast<string>());
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void RemoteFolders_UnreachableSystemFailsToInitialize()
        {
            // A name that reaches no system makes Initialize return false rather than throw.
            Assert.False((bool)Call(Enumerator("unreachable-node"), "Initialize"));
        }
    }
}
