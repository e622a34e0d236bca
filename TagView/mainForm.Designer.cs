namespace TagView
{
    partial class mainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.DGV = new System.Windows.Forms.DataGridView();
            this.title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.artist = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.album = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.track = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.credit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.genr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createDT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.playTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.playSec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtMedia = new System.Windows.Forms.TextBox();
            this.chkRecurs = new System.Windows.Forms.CheckBox();
            this.statStrip = new System.Windows.Forms.StatusStrip();
            this.tsLblTota = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.printDoc = new System.Drawing.Printing.PrintDocument();
            this.dlgPreview = new System.Windows.Forms.PrintPreviewDialog();
            this.dlgPageSet = new System.Windows.Forms.PageSetupDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.印刷ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プレビューToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CSV出力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnReDraw = new System.Windows.Forms.Button();
            this.btnSerch = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSrchArtst = new System.Windows.Forms.TextBox();
            this.txtSrchTitl = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.chkFold = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
            this.statStrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DGV
            // 
            this.DGV.AllowUserToAddRows = false;
            this.DGV.AllowUserToDeleteRows = false;
            this.DGV.AllowUserToOrderColumns = true;
            this.DGV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.DGV.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.title,
            this.artist,
            this.album,
            this.track,
            this.coment,
            this.credit,
            this.genr,
            this.createDT,
            this.path,
            this.fileSize,
            this.playTime,
            this.playSec});
            this.DGV.Location = new System.Drawing.Point(14, 180);
            this.DGV.Name = "DGV";
            this.DGV.ReadOnly = true;
            this.DGV.RowTemplate.Height = 21;
            this.DGV.Size = new System.Drawing.Size(418, 158);
            this.DGV.TabIndex = 1;
            // 
            // title
            // 
            this.title.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.title.HeaderText = "タイトル";
            this.title.Name = "title";
            this.title.ReadOnly = true;
            this.title.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.title.Width = 65;
            // 
            // artist
            // 
            this.artist.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.artist.HeaderText = "アーティスト";
            this.artist.Name = "artist";
            this.artist.ReadOnly = true;
            this.artist.Width = 82;
            // 
            // album
            // 
            this.album.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.album.HeaderText = "アルバム";
            this.album.Name = "album";
            this.album.ReadOnly = true;
            this.album.Width = 69;
            // 
            // track
            // 
            this.track.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.track.HeaderText = "トラック";
            this.track.Name = "track";
            this.track.ReadOnly = true;
            this.track.Width = 61;
            // 
            // coment
            // 
            this.coment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.coment.HeaderText = "コメント";
            this.coment.Name = "coment";
            this.coment.ReadOnly = true;
            this.coment.Width = 63;
            // 
            // credit
            // 
            this.credit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.credit.HeaderText = "年";
            this.credit.Name = "credit";
            this.credit.ReadOnly = true;
            this.credit.Width = 42;
            // 
            // genr
            // 
            this.genr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.genr.HeaderText = "ジャンル";
            this.genr.Name = "genr";
            this.genr.ReadOnly = true;
            this.genr.Width = 67;
            // 
            // createDT
            // 
            this.createDT.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.createDT.HeaderText = "作成日時";
            this.createDT.Name = "createDT";
            this.createDT.ReadOnly = true;
            this.createDT.Width = 78;
            // 
            // path
            // 
            this.path.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.path.HeaderText = "ファイルパス";
            this.path.Name = "path";
            this.path.ReadOnly = true;
            this.path.Width = 83;
            // 
            // fileSize
            // 
            this.fileSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.fileSize.HeaderText = "ファイルサイズ";
            this.fileSize.Name = "fileSize";
            this.fileSize.ReadOnly = true;
            this.fileSize.Width = 93;
            // 
            // playTime
            // 
            this.playTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.playTime.HeaderText = "時間";
            this.playTime.Name = "playTime";
            this.playTime.ReadOnly = true;
            this.playTime.Width = 54;
            // 
            // playSec
            // 
            this.playSec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.playSec.HeaderText = "秒";
            this.playSec.Name = "playSec";
            this.playSec.ReadOnly = true;
            this.playSec.Width = 42;
            // 
            // txtMedia
            // 
            this.txtMedia.AllowDrop = true;
            this.txtMedia.Location = new System.Drawing.Point(5, 66);
            this.txtMedia.Name = "txtMedia";
            this.txtMedia.Size = new System.Drawing.Size(288, 19);
            this.txtMedia.TabIndex = 2;
            this.txtMedia.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtMedia_DragDrop);
            this.txtMedia.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtMedia_DragEnter);
            // 
            // chkRecurs
            // 
            this.chkRecurs.AutoSize = true;
            this.chkRecurs.Checked = true;
            this.chkRecurs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRecurs.Location = new System.Drawing.Point(299, 57);
            this.chkRecurs.Name = "chkRecurs";
            this.chkRecurs.Size = new System.Drawing.Size(101, 16);
            this.chkRecurs.TabIndex = 5;
            this.chkRecurs.Text = "再帰で収集する";
            this.chkRecurs.UseVisualStyleBackColor = true;
            // 
            // statStrip
            // 
            this.statStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLblTota});
            this.statStrip.Location = new System.Drawing.Point(0, 341);
            this.statStrip.Name = "statStrip";
            this.statStrip.Size = new System.Drawing.Size(441, 22);
            this.statStrip.TabIndex = 6;
            this.statStrip.Text = "statusStrip1";
            // 
            // tsLblTota
            // 
            this.tsLblTota.Name = "tsLblTota";
            this.tsLblTota.Size = new System.Drawing.Size(63, 17);
            this.tsLblTota.Text = "ファイル合計";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(335, 29);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(85, 24);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "印刷";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // printDoc
            // 
            this.printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
            this.printDoc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDoc_BeginPrint);
            // 
            // dlgPreview
            // 
            this.dlgPreview.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.dlgPreview.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.dlgPreview.ClientSize = new System.Drawing.Size(400, 300);
            this.dlgPreview.Enabled = true;
            this.dlgPreview.Name = "prnPrevDlog";
            this.dlgPreview.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.印刷ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(441, 24);
            this.menuStrip1.TabIndex = 8;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 印刷ToolStripMenuItem
            // 
            this.印刷ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.設定ToolStripMenuItem,
            this.プレビューToolStripMenuItem,
            this.CSV出力ToolStripMenuItem});
            this.印刷ToolStripMenuItem.Name = "印刷ToolStripMenuItem";
            this.印刷ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.印刷ToolStripMenuItem.Text = "印刷";
            // 
            // 設定ToolStripMenuItem
            // 
            this.設定ToolStripMenuItem.Name = "設定ToolStripMenuItem";
            this.設定ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.設定ToolStripMenuItem.Text = "設定";
            this.設定ToolStripMenuItem.Click += new System.EventHandler(this.設定ToolStripMenuItem_Click);
            // 
            // プレビューToolStripMenuItem
            // 
            this.プレビューToolStripMenuItem.Name = "プレビューToolStripMenuItem";
            this.プレビューToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.プレビューToolStripMenuItem.Text = "プレビュー";
            this.プレビューToolStripMenuItem.Click += new System.EventHandler(this.プレビューToolStripMenuItem_Click);
            // 
            // CSV出力ToolStripMenuItem
            // 
            this.CSV出力ToolStripMenuItem.Name = "CSV出力ToolStripMenuItem";
            this.CSV出力ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.CSV出力ToolStripMenuItem.Text = "CSV出力";
            this.CSV出力ToolStripMenuItem.Click += new System.EventHandler(this.CSV出力ToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "下(↓)に表示するディレクトリをD&&D";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.btnReDraw);
            this.panel1.Controls.Add(this.btnSerch);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtSrchArtst);
            this.panel1.Controls.Add(this.txtSrchTitl);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtTitle);
            this.panel1.Controls.Add(this.chkFold);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtMedia);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.chkRecurs);
            this.panel1.Location = new System.Drawing.Point(7, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(425, 147);
            this.panel1.TabIndex = 10;
            // 
            // btnReDraw
            // 
            this.btnReDraw.Location = new System.Drawing.Point(311, 72);
            this.btnReDraw.Name = "btnReDraw";
            this.btnReDraw.Size = new System.Drawing.Size(75, 23);
            this.btnReDraw.TabIndex = 19;
            this.btnReDraw.Text = "再表示";
            this.btnReDraw.UseVisualStyleBackColor = true;
            this.btnReDraw.Click += new System.EventHandler(this.btnReDraw_Click);
            // 
            // btnSerch
            // 
            this.btnSerch.Location = new System.Drawing.Point(346, 101);
            this.btnSerch.Name = "btnSerch";
            this.btnSerch.Size = new System.Drawing.Size(69, 22);
            this.btnSerch.TabIndex = 18;
            this.btnSerch.Text = "検索";
            this.btnSerch.UseVisualStyleBackColor = true;
            this.btnSerch.Click += new System.EventHandler(this.btnSerch_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 12);
            this.label5.TabIndex = 17;
            this.label5.Text = "アーティスト";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "タイトル";
            // 
            // txtSrchArtst
            // 
            this.txtSrchArtst.Location = new System.Drawing.Point(66, 125);
            this.txtSrchArtst.Name = "txtSrchArtst";
            this.txtSrchArtst.Size = new System.Drawing.Size(273, 19);
            this.txtSrchArtst.TabIndex = 14;
            // 
            // txtSrchTitl
            // 
            this.txtSrchTitl.Location = new System.Drawing.Point(66, 101);
            this.txtSrchTitl.Name = "txtSrchTitl";
            this.txtSrchTitl.Size = new System.Drawing.Size(273, 19);
            this.txtSrchTitl.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "印刷用タイトル";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(7, 19);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(286, 19);
            this.txtTitle.TabIndex = 11;
            // 
            // chkFold
            // 
            this.chkFold.AutoSize = true;
            this.chkFold.Checked = true;
            this.chkFold.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFold.Location = new System.Drawing.Point(335, 7);
            this.chkFold.Name = "chkFold";
            this.chkFold.Size = new System.Drawing.Size(81, 16);
            this.chkFold.TabIndex = 10;
            this.chkFold.Text = "折返し印刷";
            this.chkFold.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(261, 1);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 11;
            this.button1.Text = "CSV";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(123, 1);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(58, 23);
            this.button2.TabIndex = 12;
            this.button2.Text = "Print";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 363);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statStrip);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.DGV);
            this.Name = "mainForm";
            this.Text = "TagViewer rel 02";
            this.Shown += new System.EventHandler(this.mainForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
            this.statStrip.ResumeLayout(false);
            this.statStrip.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView DGV;
        private System.Windows.Forms.TextBox txtMedia;
        private System.Windows.Forms.CheckBox chkRecurs;
        private System.Windows.Forms.StatusStrip statStrip;
        private System.Windows.Forms.ToolStripStatusLabel tsLblTota;
        private System.Windows.Forms.Button btnPrint;
        private System.Drawing.Printing.PrintDocument printDoc;
        private System.Windows.Forms.PrintPreviewDialog dlgPreview;
        private System.Windows.Forms.PageSetupDialog dlgPageSet;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 印刷ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem プレビューToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn title;
        private System.Windows.Forms.DataGridViewTextBoxColumn artist;
        private System.Windows.Forms.DataGridViewTextBoxColumn album;
        private System.Windows.Forms.DataGridViewTextBoxColumn track;
        private System.Windows.Forms.DataGridViewTextBoxColumn coment;
        private System.Windows.Forms.DataGridViewTextBoxColumn credit;
        private System.Windows.Forms.DataGridViewTextBoxColumn genr;
        private System.Windows.Forms.DataGridViewTextBoxColumn createDT;
        private System.Windows.Forms.DataGridViewTextBoxColumn path;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn playTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn playSec;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox chkFold;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSrchTitl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSrchArtst;
        private System.Windows.Forms.Button btnSerch;
        private System.Windows.Forms.Button btnReDraw;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripMenuItem CSV出力ToolStripMenuItem;
    }
}
