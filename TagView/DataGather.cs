/*
 * Collects MP3 tag data from a folder and returns it grouped by album folder and ordered by track
 * number. A constructor normalizes the given path, which may name either a folder or a file, and
 * fixes the list of candidate .mp3 files at that point. GatherMP3Data then reads each file's tags
 * through TaginfGet into MP3content. TrackSort then rebuilds that list album by album.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using Util;

namespace TagView
{
    public class DataGather
    {
        string              media;
        bool                recurs;
        /// <summary>
        /// Filled once by the constructors; GatherMP3Data only walks it, so files added to the
        /// folder later are not picked up.
        /// </summary>
        string[]            targetFiles;
        MP3Data             targetData      = new MP3Data();
        TaginfGet           targetTaginf    = new TaginfGet();
        List<MP3Data>       MP3content      = new List<MP3Data>();

        //コンストラクタ
        public DataGather( string _dir )
        {
            // The single-argument form never searches subfolders.
            media           = GetDir( _dir );
            recurs          = false;
            targetFiles     = GetTargetFiles();
        }
        public DataGather(  string _media,
                            bool _recurs  )
        {
            media           = GetDir( _media );
            recurs          = _recurs;          
            targetFiles     = GetTargetFiles();
        }

        /// <summary>
        /// mp3のジャケット情報等を取得する関数。
        /// 最後、アルバム、曲順に並び替えて返すよ。
        /// </summary>
        public List<MP3Data> GatherMP3Data()
        {
            MP3Data wrkData;
            for( int i = 0; i < targetFiles.Length; i++ ){
                // A file listed at construction but deleted since is skipped rather than read.
                if( !File.Exists( targetFiles[i] ) ){
                    continue;
                }
                // A new TaginfGet is made for each file, and its mp3data is what gets stored.
                targetTaginf = new TaginfGet( targetFiles[i] );
                wrkData = targetTaginf.mp3data;
                MP3content.Add( wrkData );
            }
            TrackSort();
            return MP3content;
        }

        /// <summary>
        /// Rebuilds MP3content so albums come in sorted album-folder order, each album's tracks
        /// ascending by number.
        /// </summary>
        private void TrackSort()
        {
            // アルバムのみのリストを作る
            List<string>    wrkLst  = GetAlbmDir();
            // mp3contentを作業バッファとして使う
            List<MP3Data>   wrkMP   = MP3content;
            List<MP3Data>   buffMP1 = new List<MP3Data>();
            List<MP3Data>   outPutLt= new List<MP3Data>();

            foreach( string file in wrkLst )
            {
                //buff１にアルバム名のデータを入れる
                buffMP1 = wrkMP.FindAll( p => p.AlbmDir == file );
                // buffの中身をd.trackで昇順に並び替えたbuff作る
                buffMP1.Sort( ( x, y ) => isNumChk( x.track ) - isNumChk( y.track ) );
                //作り上げたbuff１をアウトプットリストに入れる
                outPutLt.AddRange( buffMP1 );
                //mp3content（作業バッファの方）からbuff1同一要素の物を削除
                wrkMP.RemoveAll( p => p.AlbmDir == file );
            }
            // Clear runs on the list the loop already emptied, then the grouped output is copied
            // back in.
            MP3content.Clear();
            MP3content.AddRange( outPutLt );
        }
        /// <summary>
        /// Turns a track string into an int for sorting; anything int.Parse rejects, such as "" or
        /// "3/12", counts as 0 and so sorts first.
        /// </summary>
        private int isNumChk(string p)
        {
            int wrk;
            try {
                wrk = int.Parse( p );
            }catch( Exception ){
                wrk = 0;
            }
            return wrk;
        }
        private List<string> GetAlbmDir()
        {
            // The dictionary records which album folders have been seen, so each one is added to
            // albmDir only once.
            Dictionary<string, int> kyAlbmDr = new Dictionary<string, int>();
            List<string>            albmDir  = new List<string>();
            string AlbmDir;

            foreach( MP3Data data in MP3content )
            {
                AlbmDir = data.AlbmDir;
                if( !kyAlbmDr.ContainsKey( AlbmDir ) )
                {
                    kyAlbmDr[AlbmDir] =1;
                    albmDir.Add( AlbmDir );
                }else{
                    kyAlbmDr[AlbmDir]++;
                }
            }
            // Sorting uses the default string comparison, which sets the album order in TrackSort.
            albmDir.Sort( );
            return albmDir;
        }

        public string getMedia
        {
            get{return media;}
        }
        public List<MP3Data> getMP3content
        {
            get{return MP3content;}
        }
        public string[] getTargetFiles
        {
            get{return targetFiles;}
        }
        public int getTagFileLength
        {
            // Counts candidate files, which can exceed getMPcontentLen when files vanished before
            // gathering.
            get{return targetFiles.Length;}
        }
        public int getMPcontentLen
        {
            get{return MP3content.Count;}
        }
        // ターゲットになるファイル名の配列を作成して返す関数
        private string[] GetTargetFiles()
        {
            string[] wrkFiles;
            // An unresolvable path leaves media as "", which fails this check and yields no files.
            if( !Directory.Exists(media) ){
                wrkFiles        = new string[0];
                return wrkFiles;
            }
            if( recurs ){
                wrkFiles    = GetRecursFiles( media );
            }else{
                wrkFiles    = Directory.GetFiles( media,
                                                 "*",
                                                 SearchOption.TopDirectoryOnly );
            }
            // 拡張子の大文字小文字を問わず mp3 だけにする
            wrkFiles = Array.FindAll( wrkFiles, f => Path.GetExtension( f ).ToLower() == ".mp3" );
            return wrkFiles;
        }
        // サブフォルダまで集める。読めないサブフォルダは飛ばす
        private string[] GetRecursFiles( string _dir )
        {
            // Only failures while recursing into subfolders are caught; an error listing the
            // starting folder itself propagates to the caller.
            List<string> wrkLst = new List<string>( Directory.GetFiles( _dir ) );
            foreach( string sub in Directory.GetDirectories( _dir ) ){
                try{
                    wrkLst.AddRange( GetRecursFiles( sub ) );
                }catch( UnauthorizedAccessException ){
                }
            }
            return wrkLst.ToArray();
        }
        // ディレクトリ名を作る
        private string GetDir( string _dir )
        {
            // "\"で終わってたら、削る（ドライブのルートは残す）。ここだけでやるので結合時は"\"付けてね
            if( _dir.EndsWith("\\") && !_dir.EndsWith(":\\")){
                _dir   = _dir.Substring( 0, _dir.Length - 1);
            }
            //上でなおした文字を引数に入れて存在確認
            if( Directory.Exists( _dir ) ){
                return _dir;
            }else if( File.Exists( _dir ) ){
                return Path.GetDirectoryName( _dir );
            }else return "";
        }


    }
}
