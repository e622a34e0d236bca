/*
 * Drives the real TagView main window through its controls, and through its non-public handlers
 * and fields by reflection. It checks file collection, searching, printing, CSV output and
 * settings persistence against the mp3 files TestData builds. Each test opens a fresh window after
 * deleting the saved settings file and closes it afterwards, so tests share no grid contents.
 * Find, Click, Private and Drop are the helpers the tests go through. The collection test switches
 * file-system identity through libc, so it needs Linux.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using NUnit.Framework;
using TagView;
using Util;

namespace TestTagView
{
    /// <summary>
    /// Program.Mainと同じmainFormを開いて、画面の機能をテストする
    /// </summary>
    [TestFixture()]
    public class TestMainForm
    {
        private mainForm form;
        private DataGridView DGV;
        /// <summary>
        /// Settings file next to the TagView assembly; the save-and-restore test expects closing
        /// the window to write it.
        /// </summary>
        private string xmlFile = Path.Combine(Path.GetDirectoryName(typeof(mainForm).Assembly.Location), "TagView.xml");

        [SetUp]
        public void setup()
        {
            // Deleting it first makes each test start from default settings instead of whatever
            // the previous test's Close saved.
            File.Delete(xmlFile);
            OpenForm();
        }

        [TearDown]
        public void teardown()
        {
            form.Close();
        }

        private void OpenForm()
        {
            form = new mainForm();
            form.Show();
            // Lets the window finish showing before the tests read its controls.
            Application.DoEvents();
            DGV = (DataGridView)Find("DGV");
        }

        private Control Find(string name)
        {
            // Searches nested containers too and takes the first match; an unknown name throws
            // IndexOutOfRangeException.
            return form.Controls.Find(name, true)[0];
        }

        private void Click(string name)
        {
            ((Button)Find(name)).PerformClick();
        }

        //公開された道の無いメンバー
        private object Private(string name, params object[] args)
        {
            // Tries a non-public instance method first and, when no method has that name, reads a
            // field of that name instead; args are ignored for fields, and a name matching neither
            // makes GetField return null so the call throws.
            BindingFlags flg = BindingFlags.NonPublic | BindingFlags.Instance;
            MethodInfo method = typeof(mainForm).GetMethod(name, flg);
            if (method != null)
                return method.Invoke(form, args);
            return typeof(mainForm).GetField(name, flg).GetValue(form);
        }

        //txtMediaへのドロップ
        private void Drop(string path)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, new string[] { path });
            // Calls the window's drop handler directly with a FileDrop payload holding one path,
            // so no real drag operation is needed.
            Private("txtMedia_DragDrop", Find("txtMedia"), new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        private List<string> Titles()
        {
            List<string> titles = new List<string>();
            foreach (DataGridViewRow row in DGV.Rows)
                titles.Add((string)row.Cells["title"].Value);
            return titles;
        }

        /// <summary>
        /// chmod and setfsuid come from the C library, so this fixture runs only where libc
        /// provides them.
        /// </summary>
        [DllImport("libc")]
        private static extern int chmod(string path, int mode);
        //このスレッドのファイルアクセスだけ別ユーザにする（rootでも読めないフォルダを作るため）
        [DllImport("libc")]
        private static extern int setfsuid(int uid);

        [Test]
        public void 収集して一覧()
        {
            // The expected order matches the track numbers within each folder, root files before
            // sub1; eight files of 4 seconds give the 32sec total.
            Drop(TestData.Dir);
            CollectionAssert.AreEqual(new string[] { "title01", "title03", "title02", "title04", "title05", "TITLE-sub01", "さくら", "title-sub03" }, Titles());
            Assert.AreEqual("サブ02", DGV["artist", 6].Value);
            // Each test file holds 154 silent frames of 26 ms, about 4 s, shown as 00:04.
            Assert.AreEqual("00:04", DGV["playTime", 0].Value);
            Assert.AreEqual("合計 8(0MB, 32sec)", ((StatusStrip)Find("statStrip")).Items["tsLblTota"].Text);

            //再帰しないとサブフォルダは入らない。ファイルならそのフォルダ
            ((CheckBox)Find("chkRecurs")).Checked = false;
            // With recursion off, dropping a single file collects the five files in its folder and
            // none from sub1.
            Drop(TestData.Dir + "/artist04 - title04.mp3");
            CollectionAssert.AreEqual(new string[] { "title01", "title03", "title02", "title04", "title05" }, Titles());

            //読めないサブフォルダがあっても、読めるところは集める
            ((CheckBox)Find("chkRecurs")).Checked = true;
            // lockDir gets mode 0 and the file-system uid is switched away from root, so this
            // thread cannot read the folder; the drop must still list the eight readable files.
            string lockDir = TestData.Dir + "/lock";
            Directory.CreateDirectory(lockDir);
            chmod(lockDir, 0);
            setfsuid(65534);
            // The finally restores uid 0 before deleting lockDir, so the deletion and later tests
            // run with the original identity.
            try { Drop(TestData.Dir); }
            finally { setfsuid(0); Directory.Delete(lockDir); }
            Assert.AreEqual(8, DGV.Rows.Count);
        }

        [Test]
        public void 検索と再表示()
        {
            Drop(TestData.Dir);
            // The full-width space splits the title search into two terms, matched regardless of
            // case; rows matching either title term or the artist are expected, giving title02,
            // さくら and title05.
            Find("txtSrchTitl").Text = "TITLE02\u3000さくら";
            Find("txtSrchArtst").Text = "artist05";
            Click("btnSerch");
            CollectionAssert.AreEqual(new string[] { "title02", "title05", "さくら" }, Titles());

            Click("btnReDraw");
            // Redraw clears both search boxes and brings back all eight rows.
            Assert.AreEqual("", Find("txtSrchTitl").Text + Find("txtSrchArtst").Text);
            Assert.AreEqual(8, DGV.Rows.Count);
        }

        [Test]
        public void 印刷とプレビュー()
        {
            Drop(TestData.Dir);
            // A hundred copies of the title04 row bring the grid to 108 rows, so printing needs
            // several pages.
            string[] row = MP3Data.Data2Arry(new TaginfGet(TestData.Dir + "/artist04 - title04.mp3").mp3data);
            for (int i = 0; i < 100; i++)
                DGV.Rows.Add(row);

            //ページごとに、次のページの先頭行を控える
            PrintDocument printDoc = (PrintDocument)Private("printDoc");
            List<int> pageEnds = new List<int>();
            // Records prnRowIdx at each page; the checks below need these values strictly
            // increasing and ending at the row count, 108.
            printDoc.PrintPage += (s, e) => pageEnds.Add((int)Private("prnRowIdx"));
            // PreviewPrintController renders the pages without sending anything to a printer.
            printDoc.PrintController = new PreviewPrintController();

            foreach (bool fold in new bool[] { true, false })
            {
                ((CheckBox)Find("chkFold")).Checked = fold;
                pageEnds.Clear();
                printDoc.Print();

                // Both fold settings must spread the rows over more than one page.
                Assert.Greater(pageEnds.Count, 1);
                for (int i = 1; i < pageEnds.Count; i++)
                    Assert.Greater(pageEnds[i], pageEnds[i - 1]);
                Assert.AreEqual(DGV.Rows.Count, pageEnds[pageEnds.Count - 1]);
            }

            //印刷ボタンも設定で選んだ向きで刷る
            InitialSet.getInstance().PrntDocDefLandscp = true;
            // The earlier handler stays attached as well; this one keeps the orientation of the
            // last page the button prints.
            bool landscape = false;
            printDoc.PrintPage += (s, e) => landscape = e.PageSettings.Landscape;
            Click("btnPrint");
            Assert.IsTrue(landscape);

            //列幅に収まる文字は切らない
            PrintProperty prop = new PrintProperty(printDoc.DefaultPageSettings, new PrintPageEventArgs(Graphics.FromImage(new Bitmap(1, 1)), Rectangle.Empty, Rectangle.Empty, printDoc.DefaultPageSettings));
            // One pixel wider than the measured text, so "title01" fits its column and SetLeftTrim
            // should return it unchanged.
            int wid = (int)prop.e.Graphics.MeasureString("title01", prop.font).Width + 1;
            // SetLeftTrim is non-public in PrintUtil, so it is invoked by reflection on a fresh
            // instance.
            IntStr iStr = (IntStr)typeof(PrintUtil).GetMethod("SetLeftTrim", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new PrintUtil(), new object[] { "title01", wid, prop });
            Assert.AreEqual("title01", iStr.str);
        }

        [Test]
        public void CSV出力()
        {
            Drop(TestData.Dir);
            Find("txtTitle").Text = "印刷用";
            // The text is only typed, not searched, so all eight rows stay and the second output
            // line reports the typed condition.
            Find("txtSrchTitl").Text = "title01";
            DGV["coment", 0].Value = "a \"b\"";
            string csv = Path.GetTempFileName();
            Private("WriteToFile", DGV, csv);
            // Read as code page 932 (Shift_JIS), the encoding the Japanese headings are expected
            // in.
            string[] lines = File.ReadAllLines(csv, Encoding.GetEncoding(932));
            File.Delete(csv);

            // Title, search condition and column header lines plus eight data rows make 11;
            // lines[3] is the first row and lines[9] the seventh, さくら.
            Assert.AreEqual(11, lines.Length);
            Assert.AreEqual("印刷用", lines[0]);
            Assert.AreEqual("タイトル検索＝title01", lines[1]);
            StringAssert.StartsWith("\"タイトル\",\"アーティスト\",\"アルバム\",\"トラック\",", lines[2]);
            // Every field is quoted and inner quotes are doubled, so a "b" becomes a ""b"".
            StringAssert.StartsWith("\"title01\",\"artist01\",\"Root\",\"01\",\"a \"\"b\"\"\",", lines[3]);
            StringAssert.StartsWith("\"さくら\",\"サブ02\",", lines[9]);
        }

        [Test]
        public void 設定の保存と復元()
        {
            DGV.Columns["artist"].Width = 150;
            DGV.Columns["title"].DisplayIndex = 2;
            ((PrintDocument)Private("printDoc")).PrinterSettings.DefaultPageSettings.Landscape = true;
            // Closing the window is what writes the settings file, which is checked before
            // reopening.
            form.Close();
            Assert.IsTrue(File.Exists(xmlFile));

            OpenForm();
            Assert.AreEqual(150, DGV.Columns["artist"].Width);
            //列順はファイルから読み戻す（MonoのDisplayIndexは他の列をずらさないので、画面の列順までは見ない）
            Assert.AreEqual(0, InitialSet.getInstance().getValCDCond()[1, 0]);
            // Landscape set on the printer's default page settings must survive the restart.
            Assert.IsTrue(((PrintDocument)Private("printDoc")).PrinterSettings.DefaultPageSettings.Landscape);
        }
    }
}
