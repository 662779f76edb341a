/*
 * Plays the MineSweeper form in-process, with a new shown form for each test and Dispose freeing
 * it. The helpers reach the form's private state by reflection: the mines grid, each tile's
 * isMine, state, pb and txt fields, and the rand field. They also raise protected event methods
 * directly instead of sending real input. Start seeds rand and presses the start button, and Click
 * then drives tiles. Expected results come from the mine layout itself, through Around and Flood,
 * and are compared with what the form reports.
 */
using System;
using System.Collections.Generic;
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

        /// <summary>
        /// Without NonPublic and Static, GetField and GetMethod would return null for the form's
        /// private fields and protected methods, and the GetValue or Invoke that follows would
        /// throw NullReferenceException.
        /// </summary>
        private const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// xUnit builds a new instance of the class for every test, so no test sees another test's
        /// form.
        /// </summary>
        private readonly MineSweeper form = new MineSweeper();

        public MineSweeperTests()
        {
            // Showing the form matters because a control's Visible reads false while its parent is
            // hidden, and MenuShown and the tests rely on Visible.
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

        private Array Mines()
        {
            // The grid is read as a plain Array because its tile type is reached only by
            // reflection; dimension 0 is the row and dimension 1 the column.
            return (Array)typeof(MineSweeper).GetField("mines", ANY).GetValue(form);
        }

        private T Of<T>(int row, int col, string field)
        {
            object tile = Mines().GetValue(row, col);
            // GetField with no flags finds only public instance fields, so the tile fields read
            // here are public. The cast unboxes, and a wrong T throws InvalidCastException.
            return (T)tile.GetType().GetField(field).GetValue(tile);
        }

        private bool IsMine((int r, int c) t)
        {
            // Taking a tuple lets IsMine be passed straight to Count, Where and DoesNotContain as
            // a method group.
            return Of<bool>(t.r, t.c, "isMine");
        }

        private MineSweeper.STATES State(int row, int col)
        {
            return Of<MineSweeper.STATES>(row, col, "state");
        }

        /// <summary>
        /// Types the three menu fields, with a fixed seed for the mine layout, and presses Start.
        /// </summary>
        private void Start(object rows, object cols, object mines, int seed = 1)
        {
            // Every draw the form makes from rand after this point follows the seed, so the same
            // seed and the same first click give the same layout.
            typeof(MineSweeper).GetField("rand", ANY).SetValue(form, new Random(seed));
            // The first argument goes into txtWidth yet becomes dimension 0 of the grid: Start(5,
            // 7, 3) yields a 5 by 7 array whose last tile is (4, 6).
            Get("txtWidth").Text = rows.ToString();
            Get("txtHeight").Text = cols.ToString();
            // The parameters are object so a test can pass an empty string and reach the
            // non-number refusal.
            Get("txtMines").Text = mines.ToString();
            ((Button)Get("btnStart")).PerformClick();
        }

        /// <summary>
        /// Raises the tile's own MouseClick, as a click on its picture box does.
        /// </summary>
        private void Click(int row, int col, MouseButtons button = MouseButtons.Left)
        {
            // OnMouseClick is protected, so it is called through reflection; the arguments
            // describe one press at x 5, y 5 inside the tile, with no wheel delta.
            typeof(Control).GetMethod("OnMouseClick", ANY).Invoke(Of<PictureBox>(row, col, "pb"),
                new object[] { new MouseEventArgs(button, 1, 5, 5, 0) });
        }

        /// <summary>
        /// Every cell of the grid as (row, col).
        /// </summary>
        private (int r, int c)[] Cells()
        {
            Array mines = Mines();
            // Cells come out row by row: a 2 by 3 grid gives (0,0), (0,1), (0,2), (1,0), (1,1),
            // (1,2).
            return Enumerable.Range(0, mines.GetLength(0))
                .SelectMany(r => Enumerable.Range(0, mines.GetLength(1)).Select(c => (r, c))).ToArray();
        }

        /// <summary>
        /// The cells of the 3 by 3 block round a cell, the cell itself included.
        /// </summary>
        private IEnumerable<(int r, int c)> Block(int row, int col)
        {
            // Filtering the whole grid clips the block at the edges: a corner gives 4 cells, an
            // edge cell 6 and an inner cell 9.
            return Cells().Where(t => Math.Abs(t.r - row) <= 1 && Math.Abs(t.c - col) <= 1);
        }

        /// <summary>
        /// The number of mines in the 3 by 3 block round a cell.
        /// </summary>
        private int Around(int row, int col)
        {
            // Because the cell itself is counted, a mine's own Around includes that mine; for a
            // safe cell it is just the neighbouring mines.
            return Block(row, col).Count(IsMine);
        }

        /// <summary>
        /// Runs an action that opens a message box, closes the box from a timer and returns its
        /// text (held by Mono's message box form in msgbox_text), or null when none opened.
        /// </summary>
        private string MessageOf(Action action)
        {
            string text = null;
            // A Windows Forms timer ticks on the UI thread only while a message loop runs. The
            // modal box runs its own loop, so the tick fires while the box is open, and closing it
            // lets action return. When no box opens, action returns before any tick, the timer is
            // disposed and text stays null.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // The box is taken to be any open form other than the game form.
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

        /// <summary>
        /// The cells that opening a cell should open: itself and, from each zero among them, its
        /// unflagged neighbours.
        /// </summary>
        private HashSet<(int r, int c)> Flood(int row, int col)
        {
            HashSet<(int r, int c)> open = new HashSet<(int r, int c)>();
            Stack<(int r, int c)> todo = new Stack<(int r, int c)>(new[] { (row, col) });
            while (todo.Count > 0)
            {
                (int r, int c) cell = todo.Pop();
                // A cell already seen is skipped. A numbered cell is opened but does not spread.
                // Only a zero cell pushes its block, itself included, and that duplicate is
                // dropped on its next pop.
                if (!open.Add(cell) || Around(cell.r, cell.c) != 0)
                    continue;
                foreach ((int r, int c) next in Block(cell.r, cell.c))
                {
                    // Flagged neighbours are never pushed, so a flag stops the spread at that
                    // cell.
                    if (State(next.r, next.c) != MineSweeper.STATES.Flagged)
                        todo.Push(next);
                }
            }
            return open;
        }

        private HashSet<(int r, int c)> Revealed()
        {
            return new HashSet<(int r, int c)>(Cells().Where(t => State(t.r, t.c) == MineSweeper.STATES.Revealed));
        }

        /// <summary>
        /// Hands a key to a control as the message loop does: first its PreProcessMessage (where
        /// the form's dialog keys are handled), then its WndProc.
        /// </summary>
        private static void Key(Control target, Keys key)
        {
            // 0x100 is the Windows key-down message, and the key code travels as its wParam.
            Message m = Message.Create(target.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            // A true return means the key was consumed, and WndProc is then skipped so the key is
            // not handled twice.
            if (!target.PreProcessMessage(ref m))
                typeof(Control).GetMethod("WndProc", ANY).Invoke(target, new object[] { m });
        }

        private bool MenuShown()
        {
            return new[] { "txtWidth", "txtHeight", "txtMines", "btnStart", "lblInfo" }.All(n => Get(n).Visible);
        }

        #endregion

        [Fact]
        public void OpensOnMenu()
        {
            // The menu opens holding 10, 10 and 30.
            Assert.Equal(new[] { "10", "10", "30" }, new[] { "txtWidth", "txtHeight", "txtMines" }.Select(n => Get(n).Text));
            Assert.True(Get("txtWidth").Visible && Get("btnStart").Visible);
            Assert.Equal("Start", Get("btnStart").Text);
            // The resource class is found by name, and its image properties are non-public
            // statics, hence ANY; each must load as a Bitmap.
            Type resources = typeof(MineSweeper).Assembly.GetType("SyviNex.Properties.Resources");
            foreach (string image in new[] { "MFlag", "MineSweeper_Empty_Tile", "MineTile" })
            {
                Assert.IsType<Bitmap>(resources.GetProperty(image, ANY).GetValue(null));
            }
        }

        [Fact]
        public void StartMakesTheTypedGrid()
        {
            Start(5, 7, 3);
            // Each picture box Tag is "row col". Sorting the Tags as text matches the row-by-row
            // order of Cells here because every index has one digit.
            Assert.Equal(Cells().Select(t => t.r + " " + t.c), form.Controls.OfType<PictureBox>().Select(p => (string)p.Tag).OrderBy(t => t));
            Assert.Equal(35, Cells().Length);
            // The tile in the last row and column of the 5 by 7 grid sits at x 150, y 100.
            Assert.Equal(new Point(150, 100), Of<PictureBox>(4, 6, "pb").Location);
            Assert.DoesNotContain(new[] { "txtWidth", "txtHeight", "txtMines", "btnStart", "lblWidth", "lblHeight", "lblMines", "lblInfo" }, n => Get(n).Visible);
            Assert.Equal(new Size(195, 165), form.Size);
        }

        [Theory]
        [InlineData(3, 3, 0, "ERROR, AREA TO SMALL")]
        [InlineData(3, 4, 2, null)]
        [InlineData(10, 10, 91, "ERROR, MINES GREATER THEN GRID SIZE")]
        [InlineData(10, "", 20, "ERROR, NOT A NUMBER")]
        public void MenuRefusesSmallGridsAndTooManyMinesAndNonNumbers(object rows, object cols, int mines, string message)
        {
            // Four cases: a 3 by 3 area is refused even with no mines, 3 by 4 with 2 mines is
            // accepted, 91 mines on a 100-cell grid are refused, and an empty column count is not
            // a number.
            Assert.Equal(message, MessageOf(() => Start(rows, cols, mines)));
            Assert.Equal(message != null, MenuShown());
            // (int)rows runs only when no message was expected, and in those rows all arguments
            // are ints, so the empty-string case never unboxes.
            Assert.Equal(message == null ? (int)rows * (int)cols : 0, form.Controls.OfType<PictureBox>().Count());
        }

        [Fact]
        public void FirstClickLaysTheMinesAwayFromItAndOpensIt()
        {
            Start(10, 10, 30);
            Click(4, 6);
            Assert.Equal(30, Cells().Count(IsMine));
            // The 3 by 3 block round the first click holds no mine, so the first click always
            // opens a zero cell.
            Assert.DoesNotContain(Block(4, 6), IsMine);
            Assert.Equal(Flood(4, 6), Revealed());
            // Opened tiles hide their picture box so that the label beneath shows.
            Assert.All(Revealed(), t => Assert.False(Of<PictureBox>(t.r, t.c, "pb").Visible));
            foreach ((int r, int c) in Cells())
            {
                int around = Around(r, c);
                // Every label, even on a hidden tile or a mine, holds its block count, with zero
                // shown as empty text.
                Assert.Equal(around == 0 ? "" : around.ToString(), Of<Label>(r, c, "txt").Text);
            }
        }

        [Fact]
        public void LaterClicksOpenANumberOrAWholeEmptyRegion()
        {
            Start(10, 10, 15);
            Click(0, 0);
            (int r, int c)[] hidden = Cells().Where(t => State(t.r, t.c) == MineSweeper.STATES.Hidden && !IsMine(t)).ToArray();
            (int r, int c) number = hidden.First(t => Around(t.r, t.c) > 0);
            (int r, int c) empty = hidden.First(t => Around(t.r, t.c) == 0);

            HashSet<(int r, int c)> expected = Revealed();
            expected.Add(number);
            Click(number.r, number.c);
            Assert.Equal(expected, Revealed());
            Assert.False(Of<PictureBox>(number.r, number.c, "pb").Visible);
            Assert.True(Of<Label>(number.r, number.c, "txt").Visible);

            HashSet<(int r, int c)> region = Flood(empty.r, empty.c);
            expected.UnionWith(region);
            Click(empty.r, empty.c);
            Assert.Equal(expected, Revealed());
            // A count above one proves the zero cell really spread.
            Assert.True(region.Count > 1);
        }

        [Fact]
        public void RightClickFlagsAndClearsAHiddenTileOnceMinesAreLaid()
        {
            Start(10, 10, 30);
            // Before the first left click lays the mines, a right click leaves the tile Hidden.
            Click(0, 0, MouseButtons.Right);
            Assert.Equal(MineSweeper.STATES.Hidden, State(0, 0));

            Click(4, 6);
            (int r, int c) tile = Cells().First(t => State(t.r, t.c) == MineSweeper.STATES.Hidden);
            Click(tile.r, tile.c, MouseButtons.Right);
            Assert.Equal(MineSweeper.STATES.Flagged, State(tile.r, tile.c));
            // The flag image is checked by a red pixel at (10, 10).
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)Of<PictureBox>(tile.r, tile.c, "pb").BackgroundImage).GetPixel(10, 10).ToArgb());

            // A left click on a flagged tile does nothing, neither opening it nor ending the game.
            Click(tile.r, tile.c);
            Assert.Equal(MineSweeper.STATES.Flagged, State(tile.r, tile.c));
            Assert.True(Of<PictureBox>(tile.r, tile.c, "pb").Visible);
            Assert.False(Get("lblWon").Visible);

            Click(tile.r, tile.c, MouseButtons.Right);
            Assert.Equal(MineSweeper.STATES.Hidden, State(tile.r, tile.c));
        }

        [Fact]
        public void OpeningAMineShowsTheMinesThenTheLostScreen()
        {
            Start(8, 12, 30);
            Click(4, 6);
            (int r, int c)[] mines = Cells().Where(IsMine).ToArray();
            // The first click on a mine only shows every mine and waits; the next click moves on
            // to the end screen.
            Click(mines[0].r, mines[0].c);
            Assert.Equal("click to continue", Get("lblWon").Text);
            Assert.All(mines, t => Assert.True(Of<PictureBox>(t.r, t.c, "pb").Visible && Of<PictureBox>(t.r, t.c, "pb").Image != null));

            Click(mines[1].r, mines[1].c);
            Assert.Equal("YOU LOST", Get("lblWon").Text);
            // lblEndWidth reports the first Start argument as the height, and lblEndHeight the
            // second as the width.
            Assert.Equal(new[] { "Grid Height = 8", "Grid Width = 12", "Mines = 30" }, new[] { "lblEndWidth", "lblEndHeight", "lblEndMines" }.Select(n => Get(n).Text));
            Assert.True(Get("btnReplay").Visible);
        }

        [Fact]
        public void FlaggingEveryMineAndOpeningEverySafeTileWins()
        {
            Start(8, 8, 10);
            Click(3, 3);
            (int r, int c)[] mines = Cells().Where(IsMine).ToArray();
            (int r, int c)[] safe = Cells().Where(t => State(t.r, t.c) == MineSweeper.STATES.Hidden && !IsMine(t)).ToArray();
            // Every mine but one is flagged, and one safe tile is flagged as well.
            foreach ((int r, int c) in mines.Skip(1).Concat(safe.Take(1)))
            {
                Click(r, c, MouseButtons.Right);
            }
            // The Hidden filter skips safe tiles that an earlier flood already opened; flagged
            // safe[0] is never flooded because flags stop the spread.
            foreach ((int r, int c) in safe.Skip(1).Where(t => State(t.r, t.c) == MineSweeper.STATES.Hidden))
            {
                Click(r, c);
            }
            // All mines are now flagged, but a flagged safe tile is still unopened, so the game is
            // not won.
            Click(mines[0].r, mines[0].c, MouseButtons.Right);
            Assert.False(Get("lblWon").Visible);

            Click(mines[0].r, mines[0].c, MouseButtons.Right);
            Click(safe[0].r, safe[0].c, MouseButtons.Right);
            // Every safe tile is now open, but mines[0] has lost its flag, so there is still no
            // win.
            Click(safe[0].r, safe[0].c);
            Assert.False(Get("lblWon").Visible);

            Click(mines[0].r, mines[0].c, MouseButtons.Right);
            Assert.Equal("click to continue", Get("lblWon").Text);
            // Clicking the form moves from the waiting screen to the won screen.
            typeof(Control).GetMethod("OnClick", ANY).Invoke(form, new object[] { EventArgs.Empty });
            Assert.Equal("YOU WON", Get("lblWon").Text);
            Assert.True(Get("btnReplay").Visible);
        }

        [Fact]
        public void MainMenuEscAndMBringTheMenuBackForAFreshGame()
        {
            Start(10, 10, 30);
            Click(4, 6);
            (int r, int c) mine = Cells().First(IsMine);
            // Two clicks on the same mine reach the lost screen, as in the test above.
            Click(mine.r, mine.c);
            Click(mine.r, mine.c);
            PictureBox old = Of<PictureBox>(0, 0, "pb");
            ((Button)Get("btnReplay")).PerformClick();
            // Replay disposes the old tiles, not just hides them.
            Assert.True(MenuShown() && old.IsDisposed);
            Assert.False(Get("btnReplay").Visible || Get("lblWon").Visible);
            Assert.Empty(form.Controls.OfType<PictureBox>());

            foreach (Keys key in new[] { Keys.Escape, Keys.M })
            {
                // Seed 2 with 80 mines: the first click keeps 9 cells free, so all 80 mines go
                // into the remaining 91.
                Start(10, 10, 80, 2);
                Click(4, 6);
                Assert.Equal(80, Cells().Count(IsMine));
                Assert.Equal(MineSweeper.STATES.Revealed, State(4, 6));
                // Both Escape and M, sent to the main-menu control, return to the menu and clear
                // the grid.
                Key(Get("btnMAINMENUWORK"), key);
                Assert.True(MenuShown());
                Assert.Empty(form.Controls.OfType<PictureBox>());
            }
        }

        [Fact]
        public void EachMenuFieldSelectsItsTextWhenEntered()
        {
            foreach (string name in new[] { "txtWidth", "txtHeight", "txtMines" })
            {
                TextBox box = (TextBox)Get(name);
                // Focus is moved away and the selection emptied first, so a full selection
                // afterwards can only come from entering the box.
                Get("btnStart").Focus();
                box.Select(0, 0);
                box.Focus();
                Assert.Equal(box.Text.Length, box.SelectionLength);
            }
        }
    }
}
