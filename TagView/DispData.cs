/*
 * Copies a DataGridView into printable form. The constructor builds one HeadCell per column and a
 * string matrix of every cell value. Later printing reads only this copy, never the grid itself.
 */
using System;
using System.Windows.Forms;

namespace TagView
{
    public class DispData
    {
        HeadCell[] headCell;
        string[,] dspCell;
        DataGridView DGV;

        //------------------------------------------------
        private DispData() { }

        public DispData(DataGridView _dgv)
        {
            InitialSet iset = InitialSet.getInstance();
            DGV = _dgv;

            int headCelSize = DGV.Columns.Count;
            headCell = new HeadCell[headCelSize];

            // Indexed [column, row], so GetLength(1) is the row count.
            dspCell = new string[DGV.Columns.Count, DGV.Rows.Count];

            GatherHeadrInfo(iset.MinPrintableWid);
            GatherData();
        }//------------------------------------

        //------------------------------------------------
        //プロパティ
        public HeadCell[] HeadCell
        {
            get
            {
                return headCell;
            }
        }//-----

        public string[,] DataCell
        {
            get
            {
                return dspCell;
            }
        }//-----

        //-----------------------------------------------
        private DispData GatherHeadrInfo(int _minWid)
        {

            int posX = 0;

            for (int i = 0; i < DGV.Columns.Count; i++)
            {
                HeadCell hed = new HeadCell();
                hed.name = DGV.Columns[i].Name;
                hed.caption = DGV.Columns[i].HeaderText;
                hed.dspIdx = DGV.Columns[i].DisplayIndex;

                switch (i)
                {
                    case 3://トラック
                    case 5://年
                    case 9://ファイルサイズ
                    case 10://時間
                    case 11://秒
                        hed.num = true;
                        break;
                    default:
                        hed.num = false;
                        break;
                }



                // Columns narrower than MinPrintableWid get width 0, which makes the print
                // routines skip them.
                if (DGV.Columns[i].Width < _minWid) hed.width = 0;
                else hed.width = DGV.Columns[i].Width;


                // posX accumulates in column array order, not display order. PrintDispData later
                // rescales it and lays it out again by display index.
                if (i == 0) posX = 0;
                else posX += headCell[i - 1].width;

                hed.posX = posX;


                headCell[i] = hed;
            }

            return this;
        }//------------------------------------

        //-----------------------------------------------
        private DispData GatherData()
        {

            for (int row = 0; row < DGV.Rows.Count; row++)
            {
                for (int col = 0; col < DGV.Columns.Count; col++)
                {

                    // The cast keeps null values as null. It throws InvalidCastException for any
                    // non-string cell value.
                    dspCell[col, row] = (String)DGV[col, row].Value;

                }
            }




            return this;
        }

    }//class
}//nmsp
