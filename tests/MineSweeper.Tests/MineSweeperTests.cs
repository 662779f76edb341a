using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms controls belong to the thread that made them, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyviNex.Tests
{
    /// <summary>
    /// Plays the game through the program's own MineSweeper form, shown on the X display.
    /// </summary>
    public class MineSweeperTests : IDisposable
    {
        #region Helpers

        private const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        private readonly MineSweeper form = new MineSweeper();

        public MineSweeperTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private Control Get(string name)
        {
            return form.Controls[name];
        }

        private object Tile(int row, int col)
        {
            return ((Array)typeof(MineSweeper).GetField("mines", ANY).GetValue(form)).GetValue(row, col);
        }

        private T Of<T>(int row, int col, string field)
        {
            object tile = Tile(row, col);
            return (T)tile.GetType().GetField(field).GetValue(tile);
        }

        private MineSweeper.STATES State(int row, int col)
        {
            return Of<MineSweeper.STATES>(row, col, "state");
        }

        /// <summary>
        /// Types the three menu fields, with a fixed seed for the mine layout, and presses Start.
        /// </summary>
        private void Start(int rows, int cols, int mines, int seed = 1)
        {
            typeof(MineSweeper).GetField("rand", ANY).SetValue(form, new Random(seed));
            Get("txtWidth").Text = rows.ToString();
            Get("txtHeight").Text = cols.ToString();
            Get("txtMines").Text = mines.ToString();
            ((Button)Get("btnStart")).PerformClick();
        }

        /// <summary>
        /// Raises the tile's own MouseClick, as a click on its picture box does.
        /// </summary>
        private void Click(int row, int col, MouseButtons button = MouseButtons.Left)
        {
            typeof(Control).GetMethod("OnMouseClick", ANY).Invoke(Of<PictureBox>(row, col, "pb"),
                new object[] { new MouseEventArgs(button, 1, 5, 5, 0) });
        }

        /// <summary>
        /// Every cell of the grid as (row, col).
        /// </summary>
        private (int r, int c)[] Cells()
        {
            Array mines = (Array)typeof(MineSweeper).GetField("mines", ANY).GetValue(form);
            return Enumerable.Range(0, mines.GetLength(0))
                .SelectMany(r => Enumerable.Range(0, mines.GetLength(1)).Select(c => (r, c))).ToArray();
        }

        /// <summary>
        /// The number of mines in the 3 by 3 block round a cell, the cell itself included.
        /// </summary>
        private int Around(int row, int col)
        {
            return Cells().Count(t => Math.Abs(t.r - row) <= 1 && Math.Abs(t.c - col) <= 1 && Of<bool>(t.r, t.c, "isMine"));
        }

        /// <summary>
        /// Runs an action that opens a message box, closes the box from a timer and returns its
        /// text (held by Mono's message box form in msgbox_text), or null when none opened.
        /// </summary>
        private string MessageOf(Action action)
        {
            string text = null;
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                    if (box != null)
                    {
                        text = (string)box.GetType().GetField("msgbox_text", ANY).GetValue(box);
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return text;
        }

        #endregion

        [Fact]
        public void OpensOnMenu()
        {
            Assert.Equal(new[] { "10", "10", "30" }, new[] { "txtWidth", "txtHeight", "txtMines" }.Select(n => Get(n).Text));
            Assert.True(Get("txtWidth").Visible && Get("btnStart").Visible);
            Assert.Equal("Start", Get("btnStart").Text);
            Type resources = typeof(MineSweeper).Assembly.GetType("SyviNex.Properties.Resources");
            foreach (string image in new[] { "MFlag", "MineSweeper_Empty_Tile", "MineTile" })
            {
                Assert.IsType<Bitmap>(resources.GetProperty(image, ANY).GetValue(null));
            }
        }
    }
}
