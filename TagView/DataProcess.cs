/*
 * Wraps DataGather for the main form, keeping the most recent gathered tag list in curntContents.
 * Each GatherMP3Data call builds a fresh DataGather, so the folder is rescanned every time.
 */
using System.Collections.Generic;
using Util;

namespace TagView
{
    /// <summary>
    /// メイン内のデータ処理をまとめたクラス
    /// これをデータの読込から、ソート、出力、Diffまで行う
    /// mainクラスとデータ入出力をわけることを目指す。
    /// </summary>
    public class DataProcess
    {
        //メンバー変数
        string                  media;
        bool                    recurs;
        List<MP3Data>           curntContents   = new List<MP3Data>();


        //コンストラクタ

        public DataProcess( string _media, bool _recur )
        {
            media = _media;
            recurs = _recur;
        }

        /// <summary>
        /// DataGatherを呼んで配列を作る関数
        /// </summary>
        /// <returns>タグ情報の入った動的配列</returns>
        public List<MP3Data> GatherMP3Data()
        {
            DataGather gathering = new DataGather( media, recurs );
            curntContents        = gathering.GatherMP3Data( );
            return curntContents;
        }

    }
}
