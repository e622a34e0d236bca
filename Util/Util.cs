/*
 * Reads the tag text and play time of an audio file through the native mp3infp.dll and gathers
 * them, together with file-system details, into an MP3Data object. TaginfGet drives the process:
 * constructing it with a path first builds MP3Data from the file's creation time, name and size.
 * It then loads the file in the DLL and queries one value per tag key. ConvTime converts between
 * time strings and seconds, which turns the DLL's time text into a second count and a display
 * string. Data2Arry flattens an MP3Data into a fixed-order string array.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;

namespace Util
{
    /// <summary>
    /// mp3infp.dllを使用
    /// </summary>
    public class TaginfGet
    {
        MP3Data myDmy;

        /// <summary>
        /// A file must be loaded with mp3infp_Load before mp3infp_GetValue returns its values.
        /// </summary>
        [DllImport("mp3infp.dll")]
        static extern uint mp3infp_Load(IntPtr hWnd, string szFileName);

        [DllImport("mp3infp.dll")]
        static extern bool mp3infp_GetValue(string szValueName, ref string buf);




        public MP3Data mp3data
        { get { return myDmy; } }

        public TaginfGet() { }

        /// <summary>
        /// All reading happens inside this constructor; the parameterless constructor leaves
        /// mp3data null.
        /// </summary>
        public TaginfGet(string _path)
        {

            getUsigDLL(_path);

        }

        private void getUsigDLL(string path)
        {
            // Created before the DLL is called, so a path that does not exist fails in
            // FileInfo.Length first.
            myDmy = new MP3Data(path);


            // A zero window handle is passed to the loader.
            IntPtr hWnd = new IntPtr(0);
            uint res = mp3infp_Load(hWnd, path);
            string buf = "";
            bool br;

            // タイトル
            br = mp3infp_GetValue("INAM_v2", ref buf);
            myDmy.title = buf;
            // アーティスト
            br = mp3infp_GetValue("IART_v2", ref buf);
            myDmy.artist = buf;
            // アルバム
            br = mp3infp_GetValue("IPRD_v2", ref buf);
            myDmy.album = buf;

            // コメント
            br = mp3infp_GetValue("ICMT_v2", ref buf);
            myDmy.coment = buf;
           
            // クレジット
            br = mp3infp_GetValue("ICRD_v2", ref buf);
            myDmy.credit = buf;

            // ジャンル
            br = mp3infp_GetValue("IGNR_v2", ref buf);
            myDmy.genr = buf;

            // トラック
            br = mp3infp_GetValue("TRACK_v2", ref buf);
            int tidx;
            // Keeps only the part before a slash and zero-pads a single digit so track numbers
            // sort correctly as text. Example: "3/12" becomes "3", then "03"; "12" and an empty
            // value pass unchanged.
            if (buf.Contains("/"))
            {
                tidx = buf.IndexOf("/");
                buf = buf.Substring(0, tidx);
            }
            if (buf != "" && buf.Length == 1)
                buf = "0" + buf;
            myDmy.track = buf;


            // 再生時間
            br = mp3infp_GetValue("TIME", ref buf);

            // The same time text yields both the second count and the display string with its
            // bracketed part removed.
            ConvTime tmCnv = new ConvTime();
            int sec = tmCnv.hms2sec(buf);
            myDmy.myPlaySec = sec;
            myDmy.playTime = tmCnv.TimeRemovParen(buf);
          
        }
    }



    /// <summary>
    /// 時刻表示フォーマットコンバート
    /// </summary>
    public class ConvTime
    {
        public ConvTime() { }
        /// <summary>
        /// 0:00:00 形式を秒にコンバート
        /// </summary>
        /// <param name="hms"></param>
        /// <returns></returns>
        public int hms2sec(string hms)
        {

            int iRetsec;

            string[] tmp;
            if (hms.Contains(":") == false)
                return 0;

            //時刻表示時は0:0(57 sec)形式
            hms = TimeRemovParen(hms);


            tmp = hms.Split(':');

            //0:00:00形式 mm:sssとき
            if (tmp.Length == 2)
            {
                // The original array is evaluated as the CopyTo source before tmp is reassigned,
                // so its two elements land at indexes 1 and 2 of the new three-element array.
                tmp.CopyTo(tmp = new string[3], 1);
                tmp[0] = "00";
            }
            iRetsec = Conv2Sec(tmp);



            return iRetsec;
        }

        /// <summary>
        /// 0:00:00 (00 sec)形式を コンパネ表示用に変換（余分な空白、後ろを削除）
        /// </summary>
        /// <param name="hms"></param>
        /// <returns></returns>
        public string TimeRemovParen(string hms)
        {
            if (hms.Contains("("))
            {
                int tmpidx = hms.IndexOf('(', 0);
                hms = hms.Substring(0, tmpidx);
            }
            hms = hms.Trim();

            return hms;
        }

        /// <summary>
        /// Needs exactly three parts, otherwise returns 0. int.Parse throws FormatException on any
        /// part that is not a number.
        /// </summary>
        private int Conv2Sec(string[] _tmp)
        {
            int sec;
            if (_tmp.Length != 3)
                return 0;
            int tmpMax = _tmp.Length - 1;
            sec = int.Parse(_tmp[tmpMax]);
            sec += int.Parse(_tmp[tmpMax - 1]) * 60;
            if (_tmp.Length == 3)
                sec += int.Parse(_tmp[0]) * 60 * 60;

            return sec;
        }

        /// <summary>
        /// 時刻 秒からH:M:S へ コンバート
        /// </summary>
        /// <param name="_sec">秒</param>
        /// <returns>hh:mm:ss</returns>
        public string sec2hms(int _sec)
        {
            int zSec = _sec;
            string sRet = "";
            int tmpH = zSec / 3600;
            //時
            string strH = sec2chr(tmpH);
            //0:00:00の表示とするため
            if (strH != "00")
                sRet = sRet +strH  + ":";
            zSec = _sec - tmpH * 3600;

            int tmpM = zSec / 60;
            //分
            string strM = sec2chr(tmpM);
            sRet = sRet + strM + ":";
            zSec = zSec - tmpM * 60;

            //秒
            sRet += sec2chr(zSec);
           
            return sRet;

        }


        /// <summary>
        /// Zero and negative values both become "00". Values of three or more digits are neither
        /// padded nor cut.
        /// </summary>
        static private string  sec2chr(int H)
        {
            string strH;
            if (H > 0)
            {
                strH = H.ToString();
                if (strH.Length == 1)
                    strH = "0" + strH;
            }
            else
                strH = "00";
            return strH;
        }
    }


    /// <summary>
    /// Through the parameterless constructor, the file details keep their defaults and playTime
    /// stays null.
    /// </summary>
    public class MP3Data
    {
        private string path = "";

        public string title = "";
        public string artist = "";
        public string album = "";
        public string track = "";
        public string coment = "";
        public string credit = "";
        public string genr = "";



        private DateTime myCreateDT;
        public int myPlaySec;
        public string playTime;
        private string myFileName;
        private long myFileSize;


        public int playSec
        { get { return myPlaySec; } }

        public string fullPath
        { get { return path; } }

        public string fileName
        { get { return myFileName; } }

        public DateTime createDT
        { get { return myCreateDT; } }

        public long fileSize
        { get { return myFileSize; } }

        public string AlbmDir
        { get { return Path.GetDirectoryName(path); } }


        public MP3Data() { }


        /// <summary>
        /// Reads the creation time, the name without extension and the size from the file system
        /// when the object is built, so the file must exist at this point.
        /// </summary>
        public MP3Data(string _path)
        {
            path = _path;
            //ファイル作成日時
            myCreateDT = File.GetCreationTime(path);
            //拡張子を除いたファイル名
            myFileName = Path.GetFileNameWithoutExtension(path);
            //ファイルサイズ
            FileInfo finfo = new FileInfo(path);
            myFileSize = finfo.Length;
        }


        /// <summary>
        /// The element order is fixed: title, artist, album, track, comment, credit, genre,
        /// creation time, full path, size, play time text, seconds. The index positions are the
        /// only link between the array entries and these fields.
        /// </summary>
        static public string[] Data2Arry(MP3Data mP3Data)
        {
            string[] _tag = { mP3Data.title, 
                          mP3Data.artist,
                          mP3Data.album,
                          mP3Data.track,
                          mP3Data.coment,
                          mP3Data.credit,
                          mP3Data.genr,
                          mP3Data.createDT.ToString(),
                          mP3Data.fullPath,
                          mP3Data.fileSize.ToString(),
                          mP3Data.playTime ,
                          mP3Data.playSec.ToString()};

            return _tag;

        }

    }
}
