/*
 * Filters the rows of a DispData table by title and artist keywords and writes matching rows into
 * a DataGridView. The constructor splits each search string into words and records the column
 * index of the matching header caption for every search string that is not blank. SerchAndDisp
 * clears the grid and adds each row where any title word, or else any artist word, appears in that
 * column. The comparison ignores case.
 */
using System;
using System.Collections.Generic;

namespace TagView
{
    //検索機能実装のためのクラス
    public class Serch
    {
        DispData orgData;
        string[] sTitl = new string[0];
        string[] sArt  = new string[0];
        /// <summary>
        /// Maps "sTitl" and "sArt" to column indexes; a key is present only when that search string
        /// held at least one word.
        /// </summary>
        Dictionary<string, int> sCond = new Dictionary<string, int>();

        //まっさらなデフォルトコンストラクタを防ぐ
        private Serch()
        {}

        /// <summary>
        /// 検索結果を配列に突っ込んで、データグリッドを更新するつもりのクラス
        /// </summary>
        /// <param name="_data">データグリッドにあるデータを移行した配列</param>
        /// <param name="_titl">検索条件（曲名）</param>
        /// <param name="_artst">検索条件（アーティスト）</param>
        public Serch( DispData _data, string _titl, string _artst )
        {
            orgData = _data;
            sTitl   = SrchCondSplit( _titl );
            sArt    = SrchCondSplit( _artst );
            // Runs after both splits, since SetCondition checks their results for null.
            SetCondition( orgData.HeadCell );
        }

        /// <summary>
        /// 検索結果を出力するデータグリッドビューに反映させる。
        /// 既存データを初期化して、検索結果DGVを作る。
        /// </summary>
        /// <param name="DGV">反映させるためのデータグリッドビュー</param>
        internal void SerchAndDisp(System.Windows.Forms.DataGridView DGV)
        {
            // The grid is cleared even when no condition is set, leaving it empty in that case.
            DGV.Rows.Clear();
            SerchResDisp( DGV );
        }

        /// <summary>
        /// 検索条件を出し始めるIndexを求める。
        /// </summary>
        /// <param name="_head">DataSortで決定される見出し名</param>
        private void SetCondition( HeadCell[] _head )
        {
            int idx;
            // SrchCondSplit returns null for blank input, so only conditions the user filled in
            // are registered.
            if( sTitl != null )
            {
                idx = GetIndxFrmStr( orgData.HeadCell, "タイトル" );
                sCond.Add( "sTitl", idx );
            }
            if( sArt != null )
            {
                idx = GetIndxFrmStr( orgData.HeadCell, "アーティスト" );
                sCond.Add( "sArt", idx );
            }
        }

        /// <summary>
        /// 検索結果を表示させる。
        /// 条件にあわなければかえる。
        /// あたった場合は検索用のデータグリッドビューに反映させる。
        /// </summary>
        /// <param name="DGV">検索結果を反映させるデータグリッドビュー</param>
        private void SerchResDisp( System.Windows.Forms.DataGridView DGV)
        {
            if( sCond.Count == 0 )
                return;

            // DataCell is indexed [column, row], so its second dimension is the row count.
            for( int row = 0; row < orgData.DataCell.GetLength(1); row++ )
            {
                if( IsMatch( row ) )
                {
                    System.Windows.Forms.DataGridViewRow Drow;
                    Drow = new System.Windows.Forms.DataGridViewRow();

                    // CreateCells builds cells from the grid's columns, so the grid needs at least
                    // as many columns as HeadCell has entries.
                    Drow.CreateCells( DGV );
                    for( int j = 0; j < orgData.HeadCell.Length; j ++ )
                    {
                        Drow.Cells[j].Value = orgData.DataCell[j, row];
                    }
                    DGV.Rows.Add( Drow );                    
                }
            }
        }

        /// <summary>
        /// 検索条件にあっているのか判定する。
        /// </summary>
        /// <param name="_row">orgData.DataCellの二次元添字の_row部</param>
        /// <returns>条件にあっていたかの判定の真偽値</returns>
        private bool IsMatch( int _row )
        {
            bool judge = false;
            if( sCond.ContainsKey( "sTitl" ))
            {
                judge = IsMatchOneCond( sTitl, sCond[ "sTitl" ], _row );
            }
            if( judge )
            {
                return true;
            }
            else
            {
                if( sCond.ContainsKey( "sArt" ))
                {
                    judge = IsMatchOneCond( sArt, sCond[ "sArt" ], _row );
                }
                if( judge )
                {
                    return true;
                }
                else
                    return false;
            }
        }


        // 条件を順に見て、データにあるかどうかを調べる関数定義
        private bool IsMatchOneCond(
            string[]    _cond,
            int         _idx,
            int         _row)
        {
            // One matching word is enough. For example, words ["ab","xy"] against data "Cab" give
            // "CAB", which contains "AB", so the result is true.
            for( int i = 0; i < _cond.Length; i++)
            {
                string data = orgData.DataCell[_idx, _row];
                string cond = _cond[ i ];
                // 大文字小文字を見ない方向に役立つかと思ってウツクシク！
                data        = data.ToUpper();
                cond        = cond.ToUpper();

                if( data.Contains( cond ) ){
                    return true;
                }
            }
            return false;
        }

        // 見出しの配列から文プロパティののインデックスが入った配列を作る関数定義
        private int GetIndxFrmStr(   HeadCell[] _cell, string _srch)
        {
            for( int i = 0; i < _cell.Length; i++ )
            {
                if( _cell[i].caption == _srch )
                    return i;
            }
            // -1 means no header caption equals _srch.
            return -1;
        }

        // titlをスペースで区切って配列にして返す。
        private string[]    SrchCondSplit(string _titl)
        {
            string[] wrks = new string[0];
            // Trim also removes full-width spaces, so input made only of them returns null too.
            _titl = _titl.Trim();

            if( _titl == "" )
                return null;

            _titl   = _titl.Replace( "\u3000", " ");
            wrks = _titl.Split(new Char[]{' '}, StringSplitOptions.RemoveEmptyEntries);

            return wrks;
        }
    }
}
