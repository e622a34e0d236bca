/*
 * Loads MP3 tag data for a dropped file or folder into a read-only grid, shows count, size and
 * play-time totals in the status strip, and lets the user search, print, preview or export the
 * grid as CSV. Data goes from the drop handler through gatherCrntData, which keeps DataProcess's
 * list in curntMP3data, to dispCrntData, which appends rows; re-draw rebuilds rows from that same
 * list. Printing shares prnRowIdx across pages: BeginPrint sets it to zero and each PrintPage call
 * moves it forward until every grid row is printed. Window size, column order and widths and page
 * settings come from the InitialSet singleton on Shown and are saved back on FormClosing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using Util;
using System.IO;

namespace TagView
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Last gathered list, replaced only by gatherCrntData; btnReDraw reuses it to rebuild the
        /// rows without reading the files again.
        /// </summary>
        private List<MP3Data> curntMP3data = new List<MP3Data>();
        /// <summary>
        /// Index of the next grid row to print, carried from one PrintPage call to the next.
        /// </summary>
        private int prnRowIdx;
 
        public mainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示を行なう
        /// </summary>
        /// <param name="pas"></param>
        private void DispDGV(String pas)
        {
            // The grid is not cleared here, so new rows follow any rows already shown.
            gatherCrntData(pas);
            txtMedia.Text = pas;
        }

        /// <summary>
        /// DraggingEventパスがFile/Dir以外の場合はEffect.Noneになり、
        /// タッチ&ドロップを実行することができない。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMedia_DragEnter(object sender, DragEventArgs e)
        {
            // Effect is left unset, so the drop is refused, unless every dropped path is an
            // existing file or directory; one bad path returns early.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                String[] path_list = (String[])e.Data.GetData(DataFormats.FileDrop);
                foreach (String path in path_list)
                {
                    if (!File.Exists(path) && !Directory.Exists(path))
                    {
                        return;
                    }
                }
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void txtMedia_DragDrop(object sender, DragEventArgs e)
        {
            // Cleared first because dispCrntData only appends rows.
            DGV.Rows.Clear();
            String[] path_list = (String[])e.Data.GetData(DataFormats.FileDrop);
            string target = "";
            // Only the first existing path is used and the rest are ignored; if none exists,
            // target stays empty and is still passed on.
            foreach (String path in path_list)
            {
                if (File.Exists(path) || Directory.Exists(path))
                {
                    target = path; 
                    break;
                }
            }
            gatherCrntData(target);
            txtMedia.Text = target;
        }

        private void gatherCrntData(string target)
        {
            // The recursion checkbox is read at the moment of gathering, not when it is clicked.
            DataProcess tagdata = new DataProcess(target, chkRecurs.Checked);
            curntMP3data = tagdata.GatherMP3Data();
            dispCrntData();
        }

        private void dispCrntData()
        {
            int rowIdx = 0;
            long ttlSize = 0;
            long ttlSec = 0;
            ConvTime convTime = new ConvTime();

            for (int i = 0; i < curntMP3data.Count; i++)
            {
                // Data2Arry gives one string per cell, in the order of the grid's columns.
                string[] dispData = MP3Data.Data2Arry(curntMP3data[i]);
                rowIdx = DGV.Rows.Add(dispData);
                ttlSize = ttlSize + curntMP3data[i].fileSize;
                // Play time is turned into seconds by hms2sec before it is summed.
                ttlSec = ttlSec + convTime.hms2sec(curntMP3data[i].playTime);
            }
            string strMsg = "合計 ";
            strMsg += curntMP3data.Count.ToString() ;
            // Integer division truncates, e.g. 5,600,000 bytes shows as 5MB, giving a message like
            // 合計 12(5MB, 3600sec).
            ttlSize = ttlSize / 1000000;
            strMsg = strMsg + "(" + ttlSize.ToString() + "MB, ";
            strMsg = strMsg + ttlSec.ToString() + "sec)";
            tsLblTota.Text = strMsg;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (DGV.Rows.Count <= 0)
            {
                MessageBox.Show("データが表示されていません");
                return;
            }
            InitialSet iset = InitialSet.getInstance();
            // Stored orientation and margins are copied onto the document each time, so page-setup
            // choices apply; Print sends the job without a printer dialog.
            printDoc.DefaultPageSettings.Landscape = iset.PrntDocDefLandscp;
            printDoc.DefaultPageSettings.Margins = iset.PrntDocDefMargins;
            printDoc.Print();
       }

        private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int i = 0;
            // Each page builds its own DispData from the grid and its own PrintProperty from the
            // page settings and event args.
            DispData pd = new DispData(DGV);
            PrintProperty ppData = new PrintProperty(printDoc.DefaultPageSettings, e);
            PrintDispData prdsp = new PrintDispData(pd, ppData);

            //印刷文字列取得
            string strHead = GetHeadText();
            string strSrchCond = GetSrchCondText();
            
            // The heading is drawn first; its returned position tells PrintDataArea where rows may
            // start, and PrintDataArea returns the next unprinted row.
            i = prdsp.PrintPageHead(strHead, strSrchCond);
            prnRowIdx = prdsp.PrintDataArea(i, chkFold.Checked, prnRowIdx);
            // E.g. with 50 rows and 30 fitting on page one, prnRowIdx becomes 30, so another page
            // is requested.
            if (prnRowIdx < DGV.Rows.Count)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;
            //ページごとに作ったペンとフォントを返す
            ppData.pen.Dispose();
            ppData.font.Dispose();
            ppData.fntBig.Dispose();
            ppData.fntItBo.Dispose();
        }

        private string GetSrchCondText()
        {
            string strRtn = "";
            // Yields e.g. タイトル検索＝abc 、 アーティスト検索＝xyz; the separator appears only when both boxes
            // are filled, and the result is empty when neither is.
            if (txtSrchTitl.Text.Trim() != "")
                strRtn = "タイトル検索＝" + txtSrchTitl.Text.Trim();
            if (strRtn != "" && txtSrchArtst.Text.Trim() != "")
                strRtn += " 、 ";
            if (txtSrchArtst.Text.Trim() != "")
                strRtn = strRtn + "アーティスト検索＝" + txtSrchArtst.Text.Trim();
            return strRtn;
        }

        private string GetHeadText()
        {
            string strHead;
            // A blank print title falls back to the untrimmed path shown in txtMedia.
            if (txtTitle.Text.Trim() == "")
                strHead = txtMedia.Text;
            else
                strHead = txtTitle.Text.Trim();
            return strHead;
        }

        private void 設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InitialSet iset = InitialSet.getInstance();

            // Starts from the printer's default page settings, then lets InitialSet adjust them
            // before the dialog opens.
            dlgPageSet.PageSettings = printDoc.PrinterSettings.DefaultPageSettings;
            dlgPageSet.PageSettings = iset.DefaultPageSettings(dlgPageSet.PageSettings);
            dlgPageSet.EnableMetric = true;

            DialogResult dsltRtn = dlgPageSet.ShowDialog();
            if (dsltRtn == DialogResult.OK)
            {
                // Only on OK are the choices saved to InitialSet and written back to the printer
                // defaults; Cancel changes nothing.
                iset.PrntDocDefLandscp = dlgPageSet.PageSettings.Landscape;
                iset.PrntDocDefMargins = dlgPageSet.PageSettings.Margins;
                iset.SetPrntDocDefArea(printDoc.PrinterSettings.DefaultPageSettings.PrintableArea);
                printDoc.PrinterSettings.DefaultPageSettings.Margins = iset.PrntDocDefMargins;
                printDoc.PrinterSettings.DefaultPageSettings.Landscape = iset.PrntDocDefLandscp;
            }
           
        }
 
        private void プレビューToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DGV.Rows.Count == 0)
            {
                MessageBox.Show("印刷すべきデータがありません");
                return;
            }

            PreView();
        }

        private void printDoc_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Print and preview both run through printDoc, so each run starts at row zero here;
            // without this a second run would begin past the last row.
            prnRowIdx = 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            CSVfileOut();
        }

        private void CSVfileOut()
        {
            string fname = "";
            saveFileDialog.DefaultExt = "csv";
            saveFileDialog.AddExtension = true;
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            saveFileDialog.Filter = "CSVファイル(*.csv)|*.csv|テキストファイル(*.txt)|*.txt";
            DialogResult result;

            // The default file name is the current date and time with slashes and colons turned
            // into underscores and spaces removed; the text depends on the culture's date format.
            string uperName = DateTime.Now.ToString();
            uperName = uperName.Replace("/", "_");
            uperName = uperName.Replace(":", "_");
            uperName = uperName.Replace(" ", "");
            saveFileDialog.FileName = uperName + ".csv";

            result = saveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
                fname = saveFileDialog.FileName;
            else
                return;

            WriteToFile(DGV, fname);
        }

        private void WriteToFile(DataGridView _DGV, string _fileName)
        {
            // Code page 932 is Shift_JIS; the file is overwritten, not appended to.
            StreamWriter stream = new StreamWriter(_fileName, false, Encoding.GetEncoding(932));
            string strbuf = "";

            //ヘッダ情報
            strbuf = GetHeadText();
            // Print title and search-condition lines go above the column header row, each only
            // when non-empty.
            if (strbuf != "")
                stream.WriteLine(strbuf);
            strbuf = GetSrchCondText();
            if (strbuf != "")
                stream.WriteLine(strbuf);

            //タイトル部の作成
            strbuf = "";
            for (int i = 0; i < _DGV.Columns.Count; i++)
            {
                strbuf = strbuf + "\""+ DGV.Columns[i].HeaderText + "\",";
            }
            // Drops the trailing comma left by the loop.
            strbuf = strbuf.Substring(0, strbuf.Length - 1);
            stream.WriteLine(strbuf);

            //データ部の作成
            for (int i = 0; i < _DGV.Rows.Count;i++)
            {
                strbuf = "";
                for (int j = 0; j < _DGV.Columns.Count; j++)
                {
                    // Each value is quoted and inner quotes are doubled, e.g. say "hi" becomes
                    // "say ""hi""". Columns go in collection order, not their displayed order.
                    strbuf = strbuf + "\"" + ((string)_DGV[j, i].Value).Replace("\"", "\"\"") + "\",";
                }

                strbuf = strbuf.Substring(0, strbuf.Length - 1);
                stream.WriteLine(strbuf);
            }
            stream.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            PreView();
        }

        private void PreView()
        {
            InitialSet iset = InitialSet.getInstance();
            printDoc.DefaultPageSettings.Landscape = iset.PrntDocDefLandscp;
            printDoc.DefaultPageSettings.Margins = iset.PrntDocDefMargins;

            dlgPreview.Document = printDoc;
            // The preview opens at a fixed position and size at 100% zoom.
            dlgPreview.StartPosition = FormStartPosition.Manual;
            dlgPreview.SetBounds(100, 100, 600, 200);
            dlgPreview.PrintPreviewControl.Zoom = 1.0;
            dlgPreview.ShowDialog();
        }

        private void mainForm_Shown(object sender, EventArgs e)
        {
            InitialSet iset = InitialSet.getInstance();

            // With a saved settings file, its values are loaded and applied; otherwise the form's
            // current state is put into InitialSet as the starting values.
            if (File.Exists(iset.FileName) == true)
            {
                iset.contnrDeSeral();
                SetRecordCond(iset);
            }
            else
            {
                GetCurntCond(iset);
            }
        }
         
        private void SetRecordCond(InitialSet initSet)
        {
            this.Height = initSet.MFhight;
            this.Width = initSet.MFwidth;

            int intColCnt = DGV.Columns.Count;
            // Row i holds column i's display index in [i,0] and width in [i,1], the layout
            // getDGVcond writes; it needs at least as many rows as the grid has columns.
            int[,] vals =  initSet.getValCDCond(); 

            for (int i = 0; i < intColCnt; i++)
            {
                DGV.Columns[i].DisplayIndex = vals[i, 0];
                DGV.Columns[i].Width = vals[i, 1]; 
            }
            printDoc.PrinterSettings.DefaultPageSettings.Landscape = initSet.PrntDocDefLandscp;
            printDoc.PrinterSettings.DefaultPageSettings.Margins = initSet.PrntDocDefMargins;
            // The printable area is passed in after the printer defaults are restored.
            initSet.SetPrntDocDefArea(printDoc.PrinterSettings.DefaultPageSettings.PrintableArea);
 
        }

        private void TestDataDisp()
        {
            // Fills ten rows with labels like (1)タイトル; in row one, columns 0 and 1 are doubled
            // three times, giving eight copies.
            int rowCnt = 10;

            DGV.Rows.Add(rowCnt);
            for (int j = 0; j < rowCnt; j++)
            {
                for (int k = 0; k < DGV.Columns.Count; k++)
                {
                    string hstr = DGV.Columns[k].HeaderText;
                    hstr = "(" + (j+1).ToString() + ")" +hstr;
                    if (j == 0)
                    {
                        if (k == 0 || k ==1)
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                hstr = hstr + hstr;                                
                            }
                        }
                    }    
                    DGV.Rows[j].Cells[k].Value = hstr;
                }
            }
        }

        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            InitialSet iset = InitialSet.getInstance();
            // Current state is captured first so the serialized file holds the layout at close.
            GetCurntCond(iset);
            iset.contnrSerial();
        }
         
        private void GetCurntCond(InitialSet intSet)
        {
            intSet.MFhight = this.Size.Height;
            intSet.MFwidth = this.Width;
            
            int[,] vals = getDGVcond();
            intSet.setValCDCond(vals);
         
            intSet.PrntDocDefLandscp = printDoc.PrinterSettings.DefaultPageSettings.Landscape;
            intSet.PrntDocDefMargins = printDoc.PrinterSettings.DefaultPageSettings.Margins;
            intSet.SetPrntDocDefArea(printDoc.PrinterSettings.DefaultPageSettings.PrintableArea);
   }

        private int[,] getDGVcond()
        {
            int DGVcols = DGV.Columns.Count;
            // Two values per column, in the same layout that SetRecordCond reads.
            int[,] vals = new int[DGVcols, 2];
            for (int i = 0; i < DGVcols; i++)
            {
                vals[i, 0] = DGV.Columns[i].DisplayIndex;
                vals[i, 1] = DGV.Columns[i].Width;
            }
            return vals;
        }

        private void btnSerch_Click(object sender, EventArgs e)
        {
            // The search works from the grid's current contents and both search boxes, and
            // SerchAndDisp is given the grid to show the result.
            DispData dpd = new DispData(DGV);
            Serch sch = new Serch(dpd, txtSrchTitl.Text, txtSrchArtst.Text);
             
            sch.SerchAndDisp(DGV);
        }

        private void btnReDraw_Click(object sender, EventArgs e)
        {
            // Clears the search boxes and rows, then rebuilds from curntMP3data.
            txtSrchArtst.Clear();
            txtSrchTitl.Clear();
            DGV.Rows.Clear();

            dispCrntData();
        }

        //CSV出力
        private void CSV出力ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This export path refuses an empty grid; button1_Click calls CSVfileOut without this
            // check.
            if (DGV.Rows.Count == 0)
            {
                MessageBox.Show("出力すべきデータがありません");
                return;
            }
            CSVfileOut();
        } 
    }
}
