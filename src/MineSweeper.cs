using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyviNex
{
    public partial class MineSweeper : Form
    {

        #region Declarations

        /// <summary>
        /// Width of the sweeper form
        /// </summary>
        private const int MENUWIDTH = 300;
        /// <summary>
        /// Height of the sweeper form
        /// </summary>
        private const int MENUHEIGHT = 190;

        #region INPUTS
        private TextBox txtWidth;
        private TextBox txtHeight;
        private Label lblWidth;
        private Label lblHeight;
        private TextBox txtMines;
        private Label lblMines;
        /// <summary>
        /// The start button, resets the game
        /// </summary>
        private Button btnStart;
        private Label lblInfo;
        #endregion

        #region END STUFF
        private Label lblEndMines;
        private Label lblEndWidth;
        private Label lblEndHeight;
        private Button btnReplay;
        private Button btnMAINMENUWORK;
        private Label lblWon;
        #endregion

        /// <summary>
        /// Per-tile record; it is a struct, so fields must be written through mines[x, y] directly,
        /// because a copied local would change only the copy.
        /// </summary>
        private struct Mine
        {
            public PictureBox pb;
            public Label txt;
            public bool isMine;
            public STATES state;
            public int surroundingMines;
            /// <summary>
            /// True when the tile's image needs redrawing; updateStates swaps the background image
            /// only while this is set, then clears it.
            /// </summary>
            public bool ChangeState;
        }

        /// <summary>
        /// This determines the height of the grid,
        /// this along with grid Width determiness the FULL sized grid
        /// </summary>
        int gridHeight = 10;
        /// <summary>
        /// This determines the width of the grid,
        /// this along with grid Height determiness the FULL sized grid
        /// </summary>
        int gridWidth = 10;

        /// <summary>
        /// This is how many mines are varied around the map
        /// </summary>
        int totalMines = 20;

        /// <summary>
        /// The miens, will be reset on game end
        /// </summary>
        Mine[,] mines = new Mine[1, 1];

        /// <summary>
        /// This bool tells if the first clcik has happened or not
        /// this is when certain game mechanics are done
        /// </summary>
        bool firstClick = true;

        /// <summary>
        /// This determines if the game has ended, if this is true
        /// then clicking resets the game,
        /// if this is false then EVERY mine except empty blocks are 
        /// locked down from being clicked
        /// </summary>
        bool gameEnded = false;

        /// <summary>
        /// This tells if the game was won or not,
        /// when the game ends this will check and see if you won or if you lost
        /// from here it determines what the message should be
        /// </summary>
        bool won = false;
        /// <summary>
        /// Set only by CheckWin and read on the next click to choose the win or loss screen;
        /// gameEnded alone cannot tell them apart.
        /// </summary>
        bool gameWon = false;

        #endregion

        #region STATES

        /// <summary>
        /// The possible states, hidden, flagged or revealed
        /// </summary>
        public enum STATES
        {
            Hidden,
            Flagged,
            Revealed,
            /// <summary>
            /// Frozen state used once the game is over; right-clicks ignore it and MineCheck skips
            /// tiles in it, so a revealed mine is not handled twice.
            /// </summary>
            gameEnd
        }

        #endregion

        Random rand = new Random();

        /// <summary>
        /// Primary constructor
        /// </summary>
        public MineSweeper()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Page load method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This method creates all the mines
        /// 
        /// DOES NOT fill the amount of mines needed on the board
        /// </summary>
        public void CreateMines()
        {

            // ON RESTART
            if (mines.GetLength(0) > 1 && mines.GetLength(1) > 1)
            {
                for (int x = 0; x < mines.GetLength(0); x++)
                {
                    for (int y = 0; y < mines.GetLength(1); y++)
                    {
                        // Controls holds PictureBox and Label objects while mines[x, y] is a boxed
                        // Mine struct, so Equals compares different types here.
                        for (int z = 0; z < this.Controls.Count; z++)
                        {
                            if (this.Controls[z].Equals(mines[x, y]))
                                this.Controls[z].Dispose();
                        }
                    }
                }
            }

            // Dimension 0 is gridWidth and dimension 1 is gridHeight; every later loop reads
            // GetLength instead of the fields, so the array is the one source of size.
            mines = new Mine[gridWidth, gridHeight];

            Font fnt = new Font("Comic Sans", 15);

            for (int j = 0; j < mines.GetLength(0); j++)
            {
                for (int i = 0; i < mines.GetLength(1); i++)
                {
                    mines[j, i].state = STATES.Hidden;

                    #region PICTURE BOX

                    mines[j, i].pb = new PictureBox();

                    mines[j, i].pb.Width = 20;
                    mines[j, i].pb.Height = 20;
                    mines[j, i].pb.Visible = true;
                    // Dimension 1 maps to screen X and dimension 0 to screen Y, so gridWidth
                    // counts rows down the form. For example, a 10 by 10 grid spans 0 to 245
                    // pixels in both directions.
                    mines[j, i].pb.Left = (i) * 25;
                    mines[j, i].pb.Top = j * 25;
                    mines[j, i].pb.BackgroundImage = SyviNex.Properties.Resources.MineSweeper_Empty_Tile;
                    mines[j, i].pb.BackColor = Color.Transparent;
                    mines[j, i].pb.BackgroundImageLayout = ImageLayout.Stretch;
                    // Stores "row col" so that MineClick can find the cell again by splitting on
                    // the space. For example, the tag "3 7" gives mines[3, 7].
                    mines[j, i].pb.Tag = j + " " + i;
                    mines[j, i].pb.MouseClick += new MouseEventHandler(MineClick);
                    this.Controls.Add(mines[j, i].pb);
                    // Forces the first updateStates pass to draw the tile image.
                    mines[j, i].ChangeState = true;

                    #endregion

                    #region label

                    mines[j, i].txt = new Label();
                    mines[j, i].txt.Width = 20;
                    mines[j, i].txt.Height = 20;
                    mines[j, i].txt.Left = mines[j, i].pb.Left;
                    mines[j, i].txt.Top = mines[j, i].pb.Top;
                    mines[j, i].txt.TextAlign = ContentAlignment.MiddleCenter;
                    mines[j, i].txt.ForeColor = Color.Black;
                    mines[j, i].txt.Font = fnt;
                    mines[j, i].txt.Text = "";
                    mines[j, i].txt.Visible = true;

                    // The label is added after the picture box, so the picture box comes first in
                    // z-order and covers the number until it is hidden.
                    this.Controls.Add(mines[j, i].txt);
                    #endregion

                    mines[j, i].isMine = false;
                }
            }
            //Get Width and set it here
            this.Height = ((mines.GetLength(0) + 1) * 25) + 15;
            // Fits the tiles at a 25 pixel pitch plus one spare tile of border. For example, 10
            // columns give 11 * 25 - 5 = 270 pixels wide, and 10 rows give 11 * 25 + 15 = 290
            // pixels high.
            this.Width = ((mines.GetLength(1) + 1) * 25) - 5;
            this.Left =
                (SystemInformation.PrimaryMonitorSize.Width / 2) - (ClientSize.Width / 2);
            this.Top = (SystemInformation.PrimaryMonitorSize.Height / 2 - ClientSize.Height / 2);
        }

        /// <summary>
        /// This is to set the mines around the map at random,
        /// but to prevent mines from spawning num 1 on first click
        /// if this is done then you auto loose for the funsies
        /// </summary>
        /// <param name="x">The X co-ordinant of the first click</param>
        /// <param name="y">The Y co-ordinant of the first click</param>
        public void RandomizeMines(int x, int y)
        {
            // Counts the mines placed; a cell that is already a mine or falls inside the protected
            // area does not advance it, so the loop retries until totalMines are down.
            int i = 0;
            while (totalMines > i)
            {
                int a = rand.Next(0, mines.GetLength(0));
                int z = rand.Next(0, mines.GetLength(1));

                if (mines[a, z].isMine == false)
                {
                    // Skips the 3 by 3 block centred on the first click, so that click always
                    // opens a zero. btnStart_Click keeps totalMines below cells - 9 so enough free
                    // cells remain for the loop to end.
                    if (!(a >= x - 1 && a <= x + 1) || !(z >= y - 1 && z <= y + 1))
                    {
                        mines[a, z].isMine = true;
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// The method for when an individual mine is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MineClick(object sender, MouseEventArgs e)
        {
            // After the game ends, any tile click goes straight to the result screen.
            if (gameEnded == true)
            {
                if (gameWon)
                {
                    WinGame();
                }
                else
                {
                    GameOver();
                }
                return;
            }
            // Turns the "row col" tag written in CreateMines back into array indices.
            string[] temp = (sender as PictureBox).Tag.ToString().Split(' ');
            int x = Int32.Parse(temp[0]);
            int y = Int32.Parse(temp[1]);
            if (e.Button == MouseButtons.Left)
            {
                mines[x, y].ChangeState = true;
                // A left-click on a flag leaves the flag in place, and MineCheck then returns
                // early for it.
                if(mines[x,y].state != STATES.Flagged)
                    mines[x, y].state = STATES.Revealed;

                // Mines are placed only after the first click, so the clicked cell is known and
                // excluded from placement; neighbour counts must follow at once.
                if (firstClick)
                {
                    RandomizeMines(x, y);
                    CheckForMines();
                }
            }
            else
            {
                // Flagging is blocked until mines exist, because CheckWin would otherwise treat an
                // all-clear board as won.
                if (firstClick == false)
                {
                    if (mines[x, y].state != STATES.gameEnd)
                    {
                        mines[x, y].ChangeState = true;
                        if (mines[x, y].state == STATES.Hidden)
                        {
                            mines[x, y].state = STATES.Flagged;
                        }
                        else
                        {
                            mines[x, y].state = STATES.Hidden;
                        }
                    }
                }
            }
            // Order matters: MineCheck changes state and may set gameEnded, updateStates redraws
            // from that state, and CheckWin needs the final states.
            MineCheck(x, y);

            updateStates();

            CheckWin();
        }

        /// <summary>
        /// This checks the whole of the map at the start of the game,
        /// this then checks each mine counts the number of mines that are
        /// close and then sets the text
        /// </summary>
        public void CheckForMines()
        {
            for (int i = 0; i < mines.GetLength(0); i++)
            {
                for (int j = 0; j < mines.GetLength(1); j++)
                {
                    int mineCount = 0;

                    // Gives the in-range neighbour indices along each dimension, including the
                    // cell itself, so a mine tile counts itself. Edges simply get fewer entries.
                    int[] arrX = SurroundClick(i, 0);
                    int[] arrY = SurroundClick(j, 1);

                    for (int xx = 0; xx < arrX.Length; xx++)
                    {
                        for (int yy = 0; yy < arrY.Length; yy++)
                        {
                            if (mines[arrX[xx], arrY[yy]].isMine)
                                mineCount++;
                        }
                    }

                    mines[i, j].surroundingMines = mineCount;
                    // Zero cells keep empty text, so opened empty areas stay blank.
                    if (mineCount != 0)
                        mines[i, j].txt.Text = mineCount + "";

                    if (mineCount == 1)
                    {
                        mines[i, j].txt.ForeColor = Color.Blue;
                    }
                    else if (mineCount == 2)
                    {
                        mines[i, j].txt.ForeColor = Color.Green;
                    }
                    else if (mineCount == 3)
                    {
                        mines[i, j].txt.ForeColor = Color.Red;
                    }
                    else if (mineCount == 4)
                    {
                        mines[i, j].txt.ForeColor = Color.DarkBlue;
                    }
                    else if (mineCount == 5)
                    {
                        mines[i, j].txt.ForeColor = Color.DarkRed;
                    }
                    else if (mineCount == 6)
                    {
                        mines[i, j].txt.ForeColor = Color.Cyan;
                    }
                    else if (mineCount == 7)
                    {
                        mines[i, j].txt.ForeColor = Color.Black;
                    }
                    else if (mineCount == 8)
                    {
                        mines[i, j].txt.ForeColor = Color.Gray;
                    }
                }
            }
        }

        /// <summary>
        /// This method goes through logic to see what to do
        /// with the mine goes through different possible states
        /// </summary>
        /// <param name="x">X co-ordinate of the mine being clicked</param>
        /// <param name="y">Y co-ordinate of the mine being clicked</param>
        public void MineCheck(int x, int y)
        {
            // Flagged and hidden tiles are not opened here; a right-click also reaches this method
            // and stops at these checks.
            if (mines[x, y].state == STATES.Flagged)
            {
                //dont do anything
                return;
            }
            if (mines[x, y].state == STATES.Hidden)
            {
                return;
            }
            if (mines[x, y].state != STATES.gameEnd)
            {
                // Hitting a mine ends the game at once and shows every mine; the result screen
                // follows on the next click.
                if (mines[x, y].isMine)
                {
                    gameEnded = true;
                    mines[x, y].state = STATES.gameEnd;
                    mines[x, y].pb.Visible = true;
                    mines[x, y].txt.Visible = false;
                    mines[x, y].pb.Image = SyviNex.Properties.Resources.MineTile;
                    mines[x, y].pb.SizeMode = PictureBoxSizeMode.StretchImage;
                    DisplayMines();
                }
                else
                {
                    //This will happen EVERY time, this will just REMOVE the mine from the board
                    mines[x, y].pb.Visible = false;
                    mines[x, y].txt.Visible = true;
                    // On the first reveal the 3 by 3 block around the click is uncovered visually.
                    // RandomizeMines kept it free of mines.
                    if (firstClick)
                    {
                        int[] arrX = SurroundClick(x, 0);
                        int[] arrY = SurroundClick(y, 1);

                        for (int xx = 0; xx < arrX.Length; xx++)
                        {
                            for (int yy = 0; yy < arrY.Length; yy++)
                            {
                                mines[arrX[xx], arrY[yy]].pb.Visible = false;
                                mines[arrX[xx], arrY[yy]].txt.Visible = true;
                            }
                        }

                        // Cleared only here, after the first safe reveal, which also turns on
                        // right-click flagging.
                        firstClick = false;
                    }
                    // Spreads the reveal outward from any opened zero cells.
                    CheckEmptyMines();
                }
            }
        }

        /// <summary>
        /// This method takes a coordinant and then returns the number it should
        /// look at if it wants to search in the arround it like noughts and crosses
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public int[] SurroundClick(int x, int arrayPos)
        {
            // Returns up to three indices, x - 1, x and x + 1, each kept only if it lies within
            // dimension arrayPos. For example, x = 0 gives {0, 1} and the last index gives {last -
            // 1, last}.
            List<int> li = new List<int>();
            if (
                x - 1 >= 0 &&
                x - 1 < mines.GetLength(arrayPos)
                )
            {
                li.Add(x - 1);
            }
            if (
                x >= 0 &&
                x < mines.GetLength(arrayPos)
                )
            {
                li.Add(x);
            }
            if (
                x + 1 >= 0 &&
                x + 1 < mines.GetLength(arrayPos)
                )
            {
                li.Add(x + 1);
            }
            return li.ToArray();
        }

        /// <summary>
        /// This method CHECKS to see if any empty mines around labels
        /// with clicked mines, if so then it reaveals
        /// </summary>
        public void CheckEmptyMines()
        {
            // Each pass reveals hidden safe cells next to a revealed zero; the method calls itself
            // again until a pass changes nothing, so the reveal spreads across a whole empty
            // region.
            bool hasChanged = false;
            for (int i = 0; i < mines.GetLength(0); i++)
            {
                for (int j = 0; j < mines.GetLength(1); j++)
                {
                    if (mines[i, j].state == STATES.Hidden && mines[i, j].isMine == false)
                    {
                        int[] arrX = SurroundClick(i, 0);
                        int[] arrY = SurroundClick(j, 1);
                        for (int xx = 0; xx < arrX.Length; xx++)
                        {
                            for (int yy = 0; yy < arrY.Length; yy++)
                            {
                                //Mine o Empty
                                if (mines[arrX[xx], arrY[yy]].state == STATES.Revealed &&
                                    mines[arrX[xx], arrY[yy]].surroundingMines == 0)
                                {
                                    mines[i, j].state = STATES.Revealed;
                                    hasChanged = true;
                                }
                            }
                        }
                    }
                }
            }

            if (hasChanged)
            {
                CheckEmptyMines();
            }
        }

        #region OnlyMenu
        /// <summary>
        /// This function takes hte numbers from the various inputs
        /// processed them, then resets teh game
        /// </summary>
        /// <param name="sender">Paramter not used</param>
        /// <param name="e">Paramter not used</param>
        private void btnStart_Click(object sender, EventArgs e)
        {
            lblHeight.Hide();
            lblInfo.Hide();
            lblMines.Hide();
            lblWidth.Hide();
            txtHeight.Hide();
            txtWidth.Hide();
            txtMines.Hide();
            btnStart.Hide();

            // These values come straight from the text boxes with no range checks beyond the ones
            // below.
            if (!Int32.TryParse(txtWidth.Text, out gridWidth) || !Int32.TryParse(txtHeight.Text, out gridHeight)
                || !Int32.TryParse(txtMines.Text, out totalMines))
            {
                OpenMenu();
                MessageBox.Show("ERROR, NOT A NUMBER");
                return;
            }

            // Rejects the grid only when both sides are 3 or less.
            if (gridWidth <= 3 && gridHeight <= 3)
            {
                OpenMenu();
                MessageBox.Show("ERROR, AREA TO SMALL");
                return;
            }
            else if (totalMines >= (gridWidth * gridHeight) - 9)
            {
                OpenMenu();
                MessageBox.Show("ERROR, MINES GREATER THEN GRID SIZE");
                return;
            }
            CreateMines();
        }

        /// <summary>
        /// Opens the menu
        /// </summary>
        public void OpenMenu()
        {
            #region RESIZE
            this.Width = MENUWIDTH;
            this.Height = MENUHEIGHT;
            this.Left =
            (SystemInformation.PrimaryMonitorSize.Width / 2) - (ClientSize.Width / 2);
            this.Top = (SystemInformation.PrimaryMonitorSize.Height / 2 - ClientSize.Height / 2);
            #endregion

            #region RESET
            for (int i = 0; i < mines.GetLength(0); i++)
            {
                for (int j = 0; j < mines.GetLength(1); j++)
                {
                    // Skipped for the initial 1 by 1 array, whose elements have no controls yet.
                    if (mines.GetLength(0) > 3 || mines.GetLength(1) > 3)
                    {
                        mines[i, j].state = STATES.Hidden;
                        mines[i, j].pb.Visible = false;
                        mines[i, j].txt.Visible = false;
                    }
                }
            }

            for (int x = 0; x < mines.GetLength(0); x++)
            {
                for (int y = 0; y < mines.GetLength(1); y++)
                {
                    // The null checks cover the initial 1 by 1 array, which has no controls to
                    // dispose.
                    mines[x, y].pb?.Dispose();
                    mines[x, y].txt?.Dispose();
                }
            }
            #endregion

            #region OPEN
            lblHeight.Show();
            lblInfo.Show();
            lblMines.Show();
            lblWidth.Show();
            txtHeight.Show();
            txtWidth.Show();
            txtMines.Show();
            btnStart.Show();
            #endregion

            #region HIDELOSE
            lblEndHeight.Visible = false;
            lblEndWidth.Visible = false;
            lblEndMines.Visible = false;
            btnReplay.Visible = false;
            #endregion

            // Resets the flags so the next grid starts again with a safe first click.
            firstClick = true;
            lblWon.Visible = false;
            gameEnded = false;
            gameWon = false;
        }

        /// <summary>
        /// This function checks to see if the user presses
        /// the ESCAPE or the m keyboard key, this then opens the
        /// game menu
        /// </summary>
        /// <param name="sender">Paramter not used</param>
        /// <param name="e">Paramter not used</param>
        private void MineSweeper_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown and KeyPress both open the menu for the letter m; Escape works through the
            // form's CancelButton, btnMAINMENUWORK.
            if (e.KeyCode == Keys.M)
            {
                OpenMenu();
            }
        }

        /// <summary>
        /// This function checks to see if the user presses
        /// the ESCAPE or the m keyboard key, this then opens the
        /// game menu
        /// </summary>
        /// <param name="sender">Paramter not used</param>
        /// <param name="e">Paramter not used</param>
        private void MineSweeper_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 'm')
            {
                OpenMenu();
            }
        }

        #endregion

        /// <summary>
        /// This function goes through a loop of all the mines and
        /// updates the PB images and the TXT boxes, this depends on if
        /// the bool changeState is true
        /// </summary>
        public void updateStates()
        {
            for (int i = 0; i < mines.GetLength(0); i++)
            {
                for (int j = 0; j < mines.GetLength(1); j++)
                {

                    // Revealed tiles hide their picture box so the number label underneath shows.
                    if (mines[i, j].state == STATES.Revealed)
                    {
                        mines[i, j].pb.Visible = false;
                        mines[i, j].txt.Visible = true;
                    }
                    else
                    {
                        if (mines[i, j].ChangeState)
                        {
                            if (mines[i, j].state == STATES.Flagged)
                            {
                                mines[i, j].pb.BackgroundImage = SyviNex.Properties.Resources.MFlag;
                            }
                            if (mines[i, j].state == STATES.Hidden)
                            {
                                mines[i, j].pb.BackgroundImage = SyviNex.Properties.Resources.MineSweeper_Empty_Tile;
                            }
                            if (mines[i, j].state == STATES.gameEnd)
                            {

                            }
                            mines[i, j].ChangeState = false;
                        }
                    }
                }
            }
            // MineClick also calls CheckWin after this returns, so the check runs twice per click.
            CheckWin();
        }

        /// <summary>
        /// This function DOES NOT CHECK TO SEE IF YOU WON,
        /// this is because it checks for ANY moves, but winning happens
        /// by one move, this checks to see if the game was won at the
        /// end of the move
        /// </summary>
        public void CheckWin()
        {
            // A win needs every mine flagged and every safe tile revealed; a flag on a safe tile
            // blocks it.
            won = true;
            for (int i = 0; i < mines.GetLength(0); i++)
            {
                for (int j = 0; j < mines.GetLength(1); j++)
                {
                    if (mines[i, j].isMine == true)
                    {
                        if (mines[i, j].state != STATES.Flagged)
                            won = false;
                    }
                    else
                    {
                        if (mines[i, j].state != STATES.Revealed)
                            won = false;
                    }
                }
            }

            if (won == true)
            {
                for (int i = 0; i < mines.GetLength(0); i++)
                {
                    for (int j = 0; j < mines.GetLength(1); j++)
                    {
                        // Puts every tile in gameEnd state so later clicks do not change the
                        // board.
                        mines[i, j].state = STATES.gameEnd;
                    }
                }
                DisplayMines();
                gameEnded = true;
                gameWon = true;
            }
        }

        /// <summary>
        /// This function, if the game has ended, uses the done bool
        /// to set the status of EVERY mine,
        /// this includes displaying the mines,
        /// and setting the content from the txt to the picturebox ogf a mine
        /// </summary>
        public void DisplayMines()
        {
            for (int i = 0; i < mines.GetLength(0); i++)
            {
                for (int j = 0; j < mines.GetLength(1); j++)
                {
                    if (mines[i, j].isMine)
                    {
                        mines[i, j].pb.Image = SyviNex.Properties.Resources.MineTile;
                        mines[i, j].pb.SizeMode = PictureBoxSizeMode.StretchImage;
                        mines[i, j].pb.BackgroundImage = null;
                        mines[i, j].pb.Visible = true;
                    }
                    else
                    {
                        mines[i, j].pb.BackgroundImage = mines[i, j].pb.BackgroundImage;
                        mines[i, j].pb.Image = null;
                    }
                }
            }

            lblWon.Visible = true;
            // The result screen appears on the next click, handled by MineClick or
            // MineSweeper_Click.
            lblWon.Text = "click to continue";
        }

        #region GameOver

        /// <summary>
        /// This function, if the game has ended, sorts out the various objects
        /// to display to the playr, this means sorting the dimmensions
        /// AND displaying the play again button
        /// </summary>
        /// <param name="sender">Attached object but  not used</param>
        /// <param name="e">Attached event but not used</param>
        private void btnReplay_Click(object sender, EventArgs e)
        {
            OpenMenu();
        }

        /// <summary>
        /// When the mouse is clicked and the game has ended, this checks
        /// to see what is the condition of the game, this means to reset
        /// based on a win a loose value of the game
        /// </summary>
        /// <param name="sender">Attached object, WinForms</param>
        /// <param name="e"></param>
        private void MineSweeper_Click(object sender, EventArgs e)
        {
            if (gameEnded)
            {
                if (gameWon)
                {
                    WinGame();
                }
                else
                {
                    GameOver();
                }
            }
        }

        /*
         * Highlight the text inside of the textbox when you click on it
         */
        private void txtWidth_Enter(object sender, EventArgs e)
        {
            txtWidth.SelectAll();
        }

        /*
         * Highlight the text inside of the textbox when you click on it
         */
        private void txtHeight_Enter(object sender, EventArgs e)
        {
            txtHeight.SelectAll();
        }

        /*
         * Highlight the text inside of the textbox when you click on it
         */
        private void txtMines_Enter(object sender, EventArgs e)
        {
            txtMines.SelectAll();
        }

        private void btnMAINMENUWORK_Click(object sender, EventArgs e)
        {
            OpenMenu();
        }

        /// <summary>
        /// This function was run when the game has been won, this opens a menu
        /// along with a button to open a menu,
        /// the menu is the win screen which tells you that you have won
        /// </summary>
        public void WinGame()
        {
            #region Resize
            this.Width = MENUWIDTH;
            this.Height = MENUHEIGHT;
            this.Left =
            (SystemInformation.PrimaryMonitorSize.Width / 2) - (ClientSize.Width / 2);
            this.Top = (SystemInformation.PrimaryMonitorSize.Height / 2 - ClientSize.Height / 2);
            #endregion

            #region Reset    
            for (int i = 0; i < mines.GetLength(0); i++)
            {
                for (int j = 0; j < mines.GetLength(1); j++)
                {
                    mines[i, j].pb.Visible = false;
                    mines[i, j].txt.Visible = false;
                }
            }
            #endregion

            #region Show
            lblEndHeight.Visible = true;
            lblEndWidth.Visible = true;
            lblEndMines.Visible = true;
            #endregion

            #region Dims
            // The Height and Width labels show swapped values, in line with the swapped menu
            // captions.
            lblEndHeight.Text = "Grid Width = " + gridHeight.ToString();
            lblEndWidth.Text = "Grid Height = " + gridWidth.ToString();
            lblEndMines.Text = "Mines = " + totalMines.ToString();
            lblWon.Text = "YOU WON";
            #endregion

            #region Replay butn
            btnReplay.Visible = true;
            lblWon.Visible = true;
            #endregion
        }

        /// <summary>
        /// This function was run when the game has been lost, this opens a menu
        /// along with a button to open a menu,
        /// the menu is the lose screen which tells you that you have lost
        /// </summary>
        public void GameOver()
        {
            #region Resize
            this.Width = MENUWIDTH;
            this.Height = MENUHEIGHT;
            this.Left =
            (SystemInformation.PrimaryMonitorSize.Width / 2) - (ClientSize.Width / 2);
            this.Top = (SystemInformation.PrimaryMonitorSize.Height / 2 - ClientSize.Height / 2);
            #endregion

            #region Reset Mines
            for (int i = 0; i < mines.GetLength(0); i++)
            {
                for (int j = 0; j < mines.GetLength(1); j++)
                {
                    mines[i, j].state = STATES.Hidden;
                    mines[i, j].pb.Visible = false;
                    mines[i, j].txt.Visible = false;
                }
            }
            #endregion

            #region Show Dims and elements of apge
            lblEndHeight.Visible = true;
            lblEndWidth.Visible = true;
            lblEndMines.Visible = true;
            #endregion

            #region Labels
            lblEndHeight.Text = "Grid Width = " + gridHeight.ToString();
            lblEndWidth.Text = "Grid Height = " + gridWidth.ToString();
            lblEndMines.Text = "Mines = " + totalMines.ToString();
            lblWon.Text = "YOU LOST";
            #endregion

            #region Replay btn
            btnReplay.Visible = true;
            lblWon.Visible = true;
            #endregion
        }

        #endregion

    }

}
