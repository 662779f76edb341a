namespace SyviNex
{
    partial class MineSweeper
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region inits

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MineSweeper));
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.lblWidth = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.txtMines = new System.Windows.Forms.TextBox();
            this.lblMines = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblEndMines = new System.Windows.Forms.Label();
            this.lblEndWidth = new System.Windows.Forms.Label();
            this.lblEndHeight = new System.Windows.Forms.Label();
            this.btnReplay = new System.Windows.Forms.Button();
            this.btnMAINMENUWORK = new System.Windows.Forms.Button();
            this.lblWon = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtWidth
            // 
            this.txtWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWidth.Location = new System.Drawing.Point(178, 17);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(100, 26);
            this.txtWidth.TabIndex = 0;
            this.txtWidth.Text = "10";
            this.txtWidth.Enter += new System.EventHandler(this.txtWidth_Enter);
            // 
            // txtHeight
            // 
            this.txtHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHeight.Location = new System.Drawing.Point(178, 51);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(100, 26);
            this.txtHeight.TabIndex = 1;
            this.txtHeight.Text = "10";
            this.txtHeight.Enter += new System.EventHandler(this.txtHeight_Enter);
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWidth.Location = new System.Drawing.Point(67, 19);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(105, 24);
            this.lblWidth.TabIndex = 7;
            this.lblWidth.Text = "Grid Height";
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeight.Location = new System.Drawing.Point(75, 51);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(98, 24);
            this.lblHeight.TabIndex = 9;
            this.lblHeight.Text = "Grid Width";
            // 
            // txtMines
            // 
            this.txtMines.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMines.Location = new System.Drawing.Point(178, 82);
            this.txtMines.Name = "txtMines";
            this.txtMines.Size = new System.Drawing.Size(100, 26);
            this.txtMines.TabIndex = 2;
            this.txtMines.Text = "30";
            this.txtMines.Enter += new System.EventHandler(this.txtMines_Enter);
            // 
            // lblMines
            // 
            this.lblMines.AutoSize = true;
            this.lblMines.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMines.Location = new System.Drawing.Point(13, 82);
            this.lblMines.Name = "lblMines";
            this.lblMines.Size = new System.Drawing.Size(159, 24);
            this.lblMines.TabIndex = 0;
            this.lblMines.Text = "Number Of Mines";
            // 
            // btnStart
            // 
            this.btnStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStart.Location = new System.Drawing.Point(178, 115);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(100, 28);
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(14, 125);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(159, 13);
            this.lblInfo.TabIndex = 13;
            this.lblInfo.Text = "Press ESC to return to this menu";
            // 
            // lblEndMines
            // 
            this.lblEndMines.AutoSize = true;
            this.lblEndMines.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEndMines.Location = new System.Drawing.Point(14, 106);
            this.lblEndMines.Name = "lblEndMines";
            this.lblEndMines.Size = new System.Drawing.Size(51, 20);
            this.lblEndMines.TabIndex = 4;
            this.lblEndMines.Text = "label1";
            this.lblEndMines.Visible = false;
            // 
            // lblEndWidth
            // 
            this.lblEndWidth.AutoSize = true;
            this.lblEndWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEndWidth.Location = new System.Drawing.Point(14, 39);
            this.lblEndWidth.Name = "lblEndWidth";
            this.lblEndWidth.Size = new System.Drawing.Size(51, 20);
            this.lblEndWidth.TabIndex = 8;
            this.lblEndWidth.Text = "label1";
            this.lblEndWidth.Visible = false;
            // 
            // lblEndHeight
            // 
            this.lblEndHeight.AutoSize = true;
            this.lblEndHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEndHeight.Location = new System.Drawing.Point(14, 72);
            this.lblEndHeight.Name = "lblEndHeight";
            this.lblEndHeight.Size = new System.Drawing.Size(51, 20);
            this.lblEndHeight.TabIndex = 10;
            this.lblEndHeight.Text = "label1";
            this.lblEndHeight.Visible = false;
            // 
            // btnReplay
            // 
            this.btnReplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReplay.Location = new System.Drawing.Point(178, 114);
            this.btnReplay.Name = "btnReplay";
            this.btnReplay.Size = new System.Drawing.Size(100, 29);
            this.btnReplay.TabIndex = 12;
            this.btnReplay.Text = "Main Menu";
            this.btnReplay.UseVisualStyleBackColor = true;
            this.btnReplay.Visible = false;
            this.btnReplay.Click += new System.EventHandler(this.btnReplay_Click);
            // 
            // btnMAINMENUWORK
            // 
            this.btnMAINMENUWORK.BackColor = System.Drawing.Color.Transparent;
            this.btnMAINMENUWORK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMAINMENUWORK.ForeColor = System.Drawing.Color.Transparent;
            this.btnMAINMENUWORK.Location = new System.Drawing.Point(12, 3);
            this.btnMAINMENUWORK.Name = "btnMAINMENUWORK";
            this.btnMAINMENUWORK.Size = new System.Drawing.Size(0, 0);
            this.btnMAINMENUWORK.TabIndex = 6;
            this.btnMAINMENUWORK.UseVisualStyleBackColor = false;
            this.btnMAINMENUWORK.Click += new System.EventHandler(this.btnMAINMENUWORK_Click);
            // 
            // lblWon
            // 
            this.lblWon.AutoSize = true;
            this.lblWon.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWon.Location = new System.Drawing.Point(75, 9);
            this.lblWon.Name = "lblWon";
            this.lblWon.Size = new System.Drawing.Size(109, 24);
            this.lblWon.TabIndex = 5;
            this.lblWon.Text = "YOU WON";
            this.lblWon.Visible = false;
            // 
            // MineSweeper
            // 
            this.AcceptButton = this.btnStart;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CancelButton = this.btnMAINMENUWORK;
            this.ClientSize = new System.Drawing.Size(284, 151);
            this.Controls.Add(this.lblWon);
            this.Controls.Add(this.btnMAINMENUWORK);
            this.Controls.Add(this.btnReplay);
            this.Controls.Add(this.lblEndHeight);
            this.Controls.Add(this.lblEndWidth);
            this.Controls.Add(this.lblEndMines);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.lblMines);
            this.Controls.Add(this.txtMines);
            this.Controls.Add(this.lblHeight);
            this.Controls.Add(this.lblWidth);
            this.Controls.Add(this.txtHeight);
            this.Controls.Add(this.txtWidth);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "MineSweeper";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MineSweeper";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Click += new System.EventHandler(this.MineSweeper_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MineSweeper_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MineSweeper_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();

        } 
        #endregion
    }
}
