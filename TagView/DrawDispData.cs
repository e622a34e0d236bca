/*
 * Draws the fixed page parts straight onto the print event's Graphics: the title, the line with
 * date, file count and search condition, the column caption row, and a frame showing the printable
 * area. Each drawing method takes a Y position and returns the Y just below what it drew, so
 * callers chain them down the page. Column positions and widths come from the HeadCell array
 * shared with DispData, which PrintDispData has already scaled to the page.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace TagView
{
    /*************************************************************************
     * 描画に特化したクラス
     */
    class DrawDispData
    {
        PrintProperty prnProp;
        DispData dispData;

        public DrawDispData(DispData _data, PrintProperty _prop)
        {

            prnProp = _prop;
            dispData = _data;

        }


        //-----------------------------------------------
        //複数行出力
        private int DrawMultiStr(string dspStr,//フォルダストリームにして
                                 Font _fnt,
                                 HeadCell _cell,
                                 int _prnRow)
        {

            // Starts half a pitch below the given row and steps by font height plus half a pitch
            // per line. It returns the Y below the last line.
            int wrtRow = _prnRow + prnProp.Pitch / 2;

            ArrayList dspLn = FoldDispStr(dspStr, _fnt, _cell.width);

            foreach (string str in dspLn)
            {
                prnProp.e.Graphics.DrawString(str,
                         _fnt,
                         Brushes.Black,
                         _cell.posX,
                         wrtRow);
                wrtRow += _fnt.Height  + prnProp.Pitch/2;

            }

            return wrtRow;
        }

        //-----------------------------------------------
        //指定幅で文字列配列で返す
        private ArrayList FoldDispStr(string _str, //印字の原版
                                           Font _font,//印字のフォント
                                           int _wid)
        {

            ArrayList rstsSta = new ArrayList();
            string cap = "";
            string curnt = "";
            string dmy = "";
            int maxLn = 0;

            // Keeps a margin of one font height inside the cell width before folding begins.
            _wid -= _font.Height;

            StringItera sit = new StringItera(_str);

            while (sit.HasNext())
            {
                curnt = cap;
                dmy = (String)sit.Next();
                cap += dmy;

                maxLn = (int)prnProp.e.Graphics.MeasureString(cap, _font).Width;

                // Emits the text before the character that reached the reduced width. That
                // character then starts the next line.
                if (_wid <= maxLn)
                {
                    rstsSta.Add(curnt);//文字数で計算してるのでバイバイ!
                    maxLn = 0;
                    cap = dmy;
                    continue;
                }
            }
            if (cap.Length > 0) rstsSta.Add(cap);

            return rstsSta;
        }




        //--------------------------------------------------
        //項目名
        internal int DataHead(Font _fnt, int _row)
        {
            PrintUtil prt = new PrintUtil();
            int nxtLin = _row;
            HeadCell cel;
            // Walks the cells in display order. Zero-width cells are not skipped here, so they
            // still get a border line at their posX.
            HedCelItera itr = new HedCelItera(dispData.HeadCell);

            int cstX = 0;
            int endWidth = 0;

            Point pnt = new Point();

            IntStr iStr;

            while (itr.HasNext())
            {
                cel = (HeadCell)itr.Next();
                pnt.X = cel.posX;
                pnt.Y = _row;
                // Each caption cell gets a left border one caption line high, which is font height
                // plus pitch.
                prt.Vline(pnt,
                         _fnt.Height + prnProp.Pitch,
                         prnProp);
                //captionは切る
                iStr = prt.SetMidTrim(cel.caption, _fnt, cel.width, prnProp.e);

                cstX = cel.posX + iStr.i;

                //描画
                prnProp.e.Graphics.DrawString(
                         iStr.str,
                         _fnt,
                         Brushes.Black,
                         cstX,
                         _row + prnProp.Pitch / 2);

                endWidth = cel.posX + cel.width;
            }

            // pnt.Y still holds _row from the loop, so the closing right border lines up with the
            // others.
            pnt.X = endWidth;
            prt.Vline(pnt,
                     _fnt.Height + prnProp.Pitch,
                     prnProp);

            // A rule across the top of the caption row, from the left margin to the right edge of
            // the last displayed cell.
            prt.Hline(_row, endWidth, prnProp);

            nxtLin = _row + _fnt.Height + prnProp.Pitch;
            return nxtLin;
        }



        //---------------------------------------------------
        //日時・総ファイル数・検索条件
        internal int Nonbl(int _row, string _srcCond)
        {

            //--------------
            string strDt = DateTime.Now.ToShortDateString() + "  " +
                           DateTime.Now.ToShortTimeString();

            // The date and time are drawn at the left margin.
            prnProp.e.Graphics.DrawString(strDt,
                                     prnProp.font,
                                     Brushes.Black,
                                     prnProp.PrintableWithMargine.X,
                                     _row);
            //--------------
            string ttlFile = "総ファイル数 ";
            // The count is the number of rows in the copied grid data.
            ttlFile += dispData.DataCell.GetLength(1).ToString();
            
            //--------------
            PrintUtil prn = new PrintUtil();
            // Right-aligns the count label across the full margin width. The returned offset is
            // relative to the margin, so the margin X is added back.
            IntStr iStr = prn.SetRightTrim(ttlFile, prnProp.font, prnProp.PrintableWithMargine.Width, prnProp.e);
            iStr.i = iStr.i + prnProp.PrintableWithMargine.X;
     
            prnProp.e.Graphics.DrawString(iStr.str,
                   prnProp.font,
                   Brushes.Black,
                   iStr.i,
                   _row);

            //----------------------

            iStr = prn.SetMidTrim(_srcCond, prnProp.font, prnProp.PrintableWithMargine.Width, prnProp.e);
            // The search condition is centred on the same row as the date and count, so
            // overlapping texts are possible on a narrow page.
            iStr.i = iStr.i + prnProp.PrintableWithMargine.X;
            prnProp.e.Graphics.DrawString(iStr.str,
                                          prnProp.font,
                                          Brushes.Black,
                                          iStr.i,
                                          _row);
            //--------------
            return _row + prnProp.Pitch + prnProp.font.Height;

        }

        //---------------------------------------------
        // prnPrpty.PrintableWith.Marginの幅で
        internal int Headder(string _titl)
        {
            PrintUtil prn = new PrintUtil();
            // Centres the title in the big font across the margin width, then draws it at the top
            // of the margin area.
            IntStr iStr = prn.SetMidTrim(_titl, prnProp.fntBig, prnProp.PrintableWithMargine.Width, prnProp.e);
            iStr.i = iStr.i + prnProp.PrintableWithMargine.X;

            prnProp.e.Graphics.DrawString(
                    iStr.str,
                    prnProp.fntBig,
                    Brushes.Black,
                    iStr.i,
                    prnProp.PrintableWithMargine.Y);
            //------------------
            return prnProp.PrintableWithMargine.Y + prnProp.fntBig.Height + prnProp.Pitch;
        }


        //--------------------------------------
        internal void chkPrntblArea()
        {
            // The solid rectangle marks PrintableRect and the dashed one marks the area inside the
            // page margins. This shows how the two areas relate on paper.
            int x0 = prnProp.PrintableRect.X;
            int y0 = prnProp.PrintableRect.Y;
            int x1 = x0 + prnProp.PrintableRect.Width;
            int y1 = y0 + prnProp.PrintableRect.Height;

            Pen p = new Pen(Color.Black);
            prnProp.e.Graphics.DrawRectangle(p, x0, y0, x1 - x0, y1 - y0);

            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            prnProp.e.Graphics.DrawRectangle(p,
                                             prnProp.PrintableWithMargine.X,
                                             prnProp.PrintableWithMargine.Y,
                                             prnProp.PrintableWithMargine.Width,
                                             prnProp.PrintableWithMargine.Height);
            p.Dispose();

        }


    }

}
