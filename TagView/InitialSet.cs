/*
 * Holds the application's print and layout settings as one shared instance, and saves or restores
 * them as XML in TagView.xml next to the running assembly. All persisted values live in an
 * InitSerialDat object. InitialSet exposes them through properties, and contnrSerial and
 * contnrDeSeral write or replace that object as a whole. The printable area is not persisted:
 * SetPrntDocDefArea derives it from a page rectangle using the current orientation and margins, so
 * it must be called again after either of those changes.
 */
using System.Drawing.Printing;
using System.IO;
using System.Drawing;
using System.Diagnostics;

using System.Xml.Serialization;

namespace TagView
{
    /// <summary>
    /// 各パラメータをファイル保存、ファイル回収
    /// </summary>
    public class InitialSet
    {
     

        private InitSerialDat _serialDat;

        //設定ファイル名
        private string _myFileName; 

        //印刷時の初期値
        private RectangleF _prntDocDefArea;
 
        /// <summary>
        /// Created when the type is first used. With the private constructor, getInstance always
        /// hands out this one object, so every caller shares and changes the same settings.
        /// </summary>
        static private InitialSet initialset = new InitialSet();
        

        private InitialSet()
        {
            // The settings file is located beside the assembly's file rather than in the working
            // directory, so its path stays the same however the program is started.
            string tmpdir = Path.GetDirectoryName(typeof(InitialSet).Assembly.Location);

            _myFileName = Path.Combine(tmpdir, "TagView.xml");
            // Holds InitSerialDat's initializer defaults until contnrDeSeral loads a file.
            _serialDat = new InitSerialDat();


        }
        /// <summary>
        /// パラメータ保存インスタンスの返却
        /// </summary>
        /// <returns>パラメータ保存クラス</returns>
        static public InitialSet getInstance()
        {
            return initialset;
        }

        /// <summary>
        /// Copies the stored margins and orientation into the given PageSettings and returns that
        /// same object, so callers can use the call inline.
        /// </summary>
        public PageSettings DefaultPageSettings(PageSettings _pageSettings)
        {
            //印刷空白設定
            _pageSettings.Margins = _serialDat.margines;
           //印刷用紙方向
             _pageSettings.Landscape = _serialDat.landscape;

            return _pageSettings;
        }

        public void SetPrntDocDefArea(RectangleF _prnArea)
        {
            _prntDocDefArea = _prnArea;
            // Width and height are swapped only in landscape mode and only when the passed
            // rectangle is still portrait-shaped; a rectangle that is already wider is kept.
            // Example: 827x1169 in landscape with 10 on every margin becomes 1169x827, then
            // 1149x807 after the margins are subtracted below.
            if (_serialDat.landscape == true)
            {
                if (_prnArea.Width < _prnArea.Height)
                {
                    _prntDocDefArea.Width = _prnArea.Height;
                    _prntDocDefArea.Height = _prnArea.Width;
                }
               
            }
            // Margins are subtracted in both orientations, and margins larger than the area give a
            // negative width or height.
            _prntDocDefArea.Width -= _serialDat.margines.Left + _serialDat.margines.Right;
            _prntDocDefArea.Height -= _serialDat.margines.Top + _serialDat.margines.Bottom;

        }

        public int MinPrintableWid
        {
            get { return _serialDat.minPrntWid ;}
        }
        
        public string FileName
        { get { return _myFileName; } }
      
        public int MFhight
        {
            get { return _serialDat.mfHight; }
            set { _serialDat.mfHight = value; }
        }

        public int MFwidth
        {
            get { return _serialDat.mfWidth; }
            set { _serialDat.mfWidth = value; }
        }

        //印刷領域
        public RectangleF PrntDocDefArea 
        
        { get { return _prntDocDefArea; } }
        //印刷用紙方向
        public bool PrntDocDefLandscp
        { get { return _serialDat.landscape; } set { _serialDat.landscape = value; } }
        //印刷空白
        public Margins PrntDocDefMargins
        { get { return _serialDat.margines; } set { _serialDat.margines = value; } }

        /// <summary>
        /// Each row of the passed array holds a display index and a width; see SetDgvArry.
        /// </summary>
        public void setValCDCond(int[,] dmyDgv)
        {
            _serialDat.SetDgvArry(dmyDgv);
        }

        public  int[,] getValCDCond()
        { 

            return _serialDat.GetDgvArry(); 
        
        }


         /// <summary>
        ///フィールドデーターをシリアライズ 
        /// </summary>
        public void contnrSerial()
        {
            XmlSerializer xs = new XmlSerializer(typeof(InitSerialDat));
            // FileMode.Create overwrites an existing file, so the saved file reflects only the
            // current state.
            using (FileStream fs = new FileStream(_myFileName, FileMode.Create))
            {
                xs.Serialize(fs, _serialDat);
            }

        }

        /// <summary>
        /// シリアライズされたファイルを クラスにコンバート
        /// </summary>
        public void contnrDeSeral()
        {
            XmlSerializer xs = new XmlSerializer(typeof(InitSerialDat));
            InitSerialDat tmpCntSl;
            // FileMode.Open throws if the file does not exist. The result is assigned only after
            // Deserialize succeeds, so a missing or unreadable file leaves the current settings
            // untouched.
            using (FileStream fs = new FileStream(_myFileName, FileMode.Open))
            {
                tmpCntSl = (InitSerialDat)xs.Deserialize(fs);
            }
            _serialDat = tmpCntSl ;
        }
    }


    /// <summary>
    /// Plain data holder written by XmlSerializer, which uses its public fields and public
    /// parameterless constructor. Fields absent from a loaded file keep the initializer defaults
    /// below.
    /// </summary>
    public class InitSerialDat
    {
        //データ表示列
        public int[] dgvDispIdx;
        //データ表示幅
        public int[] dgvWidth;
        public int mfWidth;
        public int mfHight;
        public bool landscape;
        //印刷空白
        public Margins margines = new Margins(10, 10, 10, 10);
        public int minPrntWid = 20;

        public InitSerialDat() { }
        /// <summary>
        /// Splits an N-by-2 array into two parallel arrays: column 0 goes to dgvDispIdx and column
        /// 1 to dgvWidth, and any further columns are ignored. Example: {{3,120},{0,80}} gives
        /// dgvDispIdx {3,0} and dgvWidth {120,80}.
        /// </summary>
        internal void SetDgvArry(int[,] _dspAry)
        {
            int clmCont = _dspAry.GetLength(0);
            dgvDispIdx = new int[clmCont];
            dgvWidth = new int[clmCont];
            for (int i = 0; i < clmCont; i++)
            {
                dgvDispIdx[i] = _dspAry[i, 0];
                dgvWidth[i] = _dspAry[i, 1];
            }
        }

        /// <summary>
        /// Rebuilds the N-by-2 array from the parallel arrays, sized by dgvDispIdx. Both arrays
        /// must first have been filled by SetDgvArry or by a loaded file, otherwise reading Length
        /// on the null array throws.
        /// </summary>
        internal int[,] GetDgvArry()
        {
            int clmCont = dgvDispIdx.Length;
            int[,] _dspAry = new int[clmCont, 2];

            for (int i = 0; i < clmCont; i++)
            {
                _dspAry[i, 0] = dgvDispIdx[i];
                _dspAry[i, 1] = dgvWidth[i];
            }
        
            return _dspAry;
        }
    }
}
