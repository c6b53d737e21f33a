namespace MTGCardJapanizer
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelSet = new System.Windows.Forms.Label();
            this.textBoxSet = new System.Windows.Forms.TextBox();
            this.labelNum = new System.Windows.Forms.Label();
            this.textBoxNum = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.labelX = new System.Windows.Forms.Label();
            this.textBoxX = new System.Windows.Forms.TextBox();
            this.labelY = new System.Windows.Forms.Label();
            this.textBoxY = new System.Windows.Forms.TextBox();
            this.checkBoxWide = new System.Windows.Forms.CheckBox();
            this.checkBoxWhite = new System.Windows.Forms.CheckBox();
            this.buttonRecognize = new System.Windows.Forms.Button();
            this.textBoxResult = new System.Windows.Forms.TextBox();
            this.pictureBoxGlyphs = new System.Windows.Forms.PictureBox();
            this.pictureBoxScan = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            this.labelSet.AutoSize = true;
            this.labelSet.Location = new System.Drawing.Point(12, 15);
            this.labelSet.Name = "labelSet";
            this.labelSet.Text = "Set";
            this.textBoxSet.Location = new System.Drawing.Point(50, 12);
            this.textBoxSet.Name = "textBoxSet";
            this.textBoxSet.Size = new System.Drawing.Size(50, 19);
            this.labelNum.AutoSize = true;
            this.labelNum.Location = new System.Drawing.Point(110, 15);
            this.labelNum.Name = "labelNum";
            this.labelNum.Text = "No.";
            this.textBoxNum.Location = new System.Drawing.Point(140, 12);
            this.textBoxNum.Name = "textBoxNum";
            this.textBoxNum.Size = new System.Drawing.Size(60, 19);
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(210, 15);
            this.labelName.Name = "labelName";
            this.labelName.Text = "Name";
            this.textBoxName.Location = new System.Drawing.Point(250, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(160, 19);
            this.buttonLoad.Location = new System.Drawing.Point(420, 10);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(75, 23);
            this.buttonLoad.Text = "Load";
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            this.labelX.AutoSize = true;
            this.labelX.Location = new System.Drawing.Point(12, 43);
            this.labelX.Name = "labelX";
            this.labelX.Text = "X";
            this.textBoxX.Location = new System.Drawing.Point(30, 40);
            this.textBoxX.Name = "textBoxX";
            this.textBoxX.Size = new System.Drawing.Size(60, 19);
            this.labelY.AutoSize = true;
            this.labelY.Location = new System.Drawing.Point(100, 43);
            this.labelY.Name = "labelY";
            this.labelY.Text = "Y";
            this.textBoxY.Location = new System.Drawing.Point(118, 40);
            this.textBoxY.Name = "textBoxY";
            this.textBoxY.Size = new System.Drawing.Size(60, 19);
            this.checkBoxWide.AutoSize = true;
            this.checkBoxWide.Location = new System.Drawing.Point(190, 41);
            this.checkBoxWide.Name = "checkBoxWide";
            this.checkBoxWide.Text = "Wide";
            this.checkBoxWhite.AutoSize = true;
            this.checkBoxWhite.Location = new System.Drawing.Point(250, 41);
            this.checkBoxWhite.Name = "checkBoxWhite";
            this.checkBoxWhite.Text = "White text";
            this.buttonRecognize.Enabled = false;
            this.buttonRecognize.Location = new System.Drawing.Point(420, 38);
            this.buttonRecognize.Name = "buttonRecognize";
            this.buttonRecognize.Size = new System.Drawing.Size(75, 23);
            this.buttonRecognize.Text = "Recognize";
            this.buttonRecognize.Click += new System.EventHandler(this.buttonRecognize_Click);
            this.textBoxResult.Location = new System.Drawing.Point(12, 68);
            this.textBoxResult.Name = "textBoxResult";
            this.textBoxResult.ReadOnly = true;
            this.textBoxResult.Size = new System.Drawing.Size(200, 19);
            this.pictureBoxGlyphs.Location = new System.Drawing.Point(220, 68);
            this.pictureBoxGlyphs.Name = "pictureBoxGlyphs";
            this.pictureBoxGlyphs.Size = new System.Drawing.Size(275, 19);
            this.pictureBoxScan.Location = new System.Drawing.Point(12, 96);
            this.pictureBoxScan.Name = "pictureBoxScan";
            this.pictureBoxScan.Size = new System.Drawing.Size(483, 680);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 788);
            this.Controls.Add(this.pictureBoxScan);
            this.Controls.Add(this.pictureBoxGlyphs);
            this.Controls.Add(this.textBoxResult);
            this.Controls.Add(this.buttonRecognize);
            this.Controls.Add(this.checkBoxWhite);
            this.Controls.Add(this.checkBoxWide);
            this.Controls.Add(this.textBoxY);
            this.Controls.Add(this.labelY);
            this.Controls.Add(this.textBoxX);
            this.Controls.Add(this.labelX);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxNum);
            this.Controls.Add(this.labelNum);
            this.Controls.Add(this.textBoxSet);
            this.Controls.Add(this.labelSet);
            this.Name = "Form1";
            this.Text = "MTGCardJapanizer";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSet;
        private System.Windows.Forms.TextBox textBoxSet;
        private System.Windows.Forms.Label labelNum;
        private System.Windows.Forms.TextBox textBoxNum;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.TextBox textBoxX;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.TextBox textBoxY;
        private System.Windows.Forms.CheckBox checkBoxWide;
        private System.Windows.Forms.CheckBox checkBoxWhite;
        private System.Windows.Forms.Button buttonRecognize;
        private System.Windows.Forms.TextBox textBoxResult;
        private System.Windows.Forms.PictureBox pictureBoxGlyphs;
        private System.Windows.Forms.PictureBox pictureBoxScan;
    }
}
