/*
 * Lays out and prints one table row at a time, in two steps that must come in this order for each
 * row. FormatLine takes the row's cell strings, indexed by column position. It fits each visible
 * cell to its width and stores the result in strtInfo, or in foldStrData when text cells fold.
 * WriteAline then draws those stored pieces at the given Y, along with the cell borders, and
 * returns the Y of the next row. maxHi carries the folded line count from the first call to the
 * second.
 */
using System;
using System.Collections;

namespace TagView
{
 //----------------------------------------
 internal class DataAline
    {
        PrintProperty prnPrpty;
        HeadCell[] headCell;
        /// <summary>
        /// Offset-and-text pairs from SetRightTrim or SetLeftTrim, indexed by HeadCell.index.
        /// WriteAline reads them for numeric cells, and for every cell when fold is false.
        /// </summary>
        IntStr[] strtInfo;
        /// <summary>
        /// Folded line lists, indexed the same way as strtInfo. Only text cells get one, and only
        /// when fold is true.
        /// </summary>
        ArrayList[] foldStrData;

        bool fold;
        /// <summary>
        /// Largest folded line count in the current row. FormatLine resets it to 1 and FoldDispStr
        /// only raises it, so a row with empty or short text still gets the height of one line.
        /// </summary>
        private int maxHi = 1;



        //--------------------------------------------
        public DataAline(HeadCell[] _cel, 
                         PrintProperty _prpt,
                         bool _fld)
        {
            headCell = _cel;
            fold = _fld;
            prnPrpty = _prpt;

            // Both arrays are sized by headCell.Length because HeadCell.index is the cell's
            // position in that array.
            strtInfo = new IntStr[headCell.Length];
            foldStrData = new ArrayList[headCell.Length];

        }//---------------------------

        //-------------------------------------------
        //渡された行の後始末をする
        internal int FormatLine(string[] _linStr)
        {
            string[] linStr = _linStr;
            PrintUtil prn = new PrintUtil();
            maxHi = 1;

            // Height of one unfolded line. It is returned unchanged even when folding produces
            // several lines.
            int hiLne = prnPrpty.Pitch + prnPrpty.font.Height;

            //----------
            IheadCell itr;
            String dmyStr = "";
            HeadCell cel;

            IntStr iStr;

            //---
            ArrayList folder = new ArrayList();
            //-----------------------
            itr = new HedCelItera(headCell);

            while (itr.HasNext())
            {
                cel = (HeadCell)itr.Next();


                // Cells whose width was zeroed in DispData, for being narrower than the printable
                // minimum, are skipped here and in WriteAline.
                if (cel.width == 0) continue;


                // cel.index has just been set by HedCelItera.Next, so display order maps back to
                // the array position of the row's strings.
                dmyStr = linStr[cel.index];


                // Numeric cells are right-aligned and never folded, whatever the fold setting.
                if (cel.num)
                {
                    iStr = prn.SetRightTrim(dmyStr,
                                                 prnPrpty.font,
                                                 cel.width,
                                                 prnPrpty.e);

                    strtInfo[cel.index] = iStr;
                }
                else
                {
                    if (fold) //改行するか
                    {
                        folder = FoldDispStr(dmyStr, prnPrpty.font, cel);
                        foldStrData[cel.index] = folder;

                    }
                    else
                    {
                        iStr = prn.SetLeftTrim(dmyStr, cel.width, prnPrpty);
                        strtInfo[cel.index] = iStr;
                    }
                }
            }

            return hiLne;
        }

        //-----------------------------------------------
        //指定幅で文字列配列で返す
        private ArrayList FoldDispStr(string _str, //印字の原版
                                           System.Drawing.Font _font,//印字のフォント
                                           HeadCell cell)
        {

            ArrayList rstsSta = new ArrayList();
            string cap = "";
            string curnt = "";
            string dmy = "";
            int maxLn = 0;


            StringItera sit = new StringItera(_str);


            while (sit.HasNext())
            {
                curnt = cap;
                dmy = (String)sit.Next();
                cap += dmy;

                // Measures the whole pending line after each added character, not the single
                // character.
                maxLn = (int)prnPrpty.e.Graphics.MeasureString(cap, _font).Width;

                // When the pending line reaches the cell width, the text before the last character
                // becomes a line and that character starts the next one. For example, if "abcde"
                // measures 45 and "abcdef" measures 52 in a 50-wide cell, "abcde" is emitted and
                // "f" carries over.
                if (cell.width <= maxLn)
                {
                    rstsSta.Add(curnt);//文字数で計算してるのでバイバイ!
                    maxLn = 0;
                    cap = dmy;
                    continue;
                }
            }
            // Keeps the unfinished tail. Empty input yields an empty list, which leaves maxHi
            // unchanged.
            if (cap.Length > 0) rstsSta.Add(cap);

            if (maxHi < rstsSta.Count) maxHi = rstsSta.Count;


            return rstsSta;
        }


        //--------------------------------------------
        //渡された行の表示を終了する
        //切る前に折り目を見て、次行を書き始める場所をきめて印字する
        internal int WriteAline(
                          int _crnt)
        {
            //------------------------

            int rowCrnt = _crnt;
            int rowNext;
            int endX = 0;

            int strIdx = 0;

            PrintUtil prn = new PrintUtil();




            System.Drawing.Point _rightTop = new System.Drawing.Point();



            HeadCell cel;


            //高さ
            if (fold)
            {
                // Each folded line takes half a pitch plus the font height. With Pitch 4, a font
                // height of 12 and maxHi 3, the row is 3 * (2 + 12) = 42 high.
                rowNext = rowCrnt + (maxHi * ((prnPrpty.Pitch/ 2) + prnPrpty.font.Height));
            }
            else
            {
                rowNext = rowCrnt + prnPrpty.Pitch + prnPrpty.font.Height;
            }


            HedCelItera itr = new HedCelItera(headCell);

            while (itr.HasNext())
            {
                cel = (HeadCell)itr.Next();

                if (cel.width == 0) continue;

                strIdx = cel.index;

                // Mirrors FormatLine's branches: only text cells in fold mode read foldStrData,
                // and every other cell reads strtInfo.
                if (fold && !cel.num)//改行有り
                {
                    DrawMultiStr(_crnt, cel);
                }
                else
                {
                    prnPrpty.e.Graphics.DrawString(
                             strtInfo[strIdx].str,
                             prnPrpty.font,
                             System.Drawing.Brushes.Black,
                             cel.posX + strtInfo[strIdx].i,
                             _crnt + (prnPrpty.Pitch / 2));
                }

                // Draws each cell's left border from the row top down to rowNext, so folded rows
                // get full-height borders.
                _rightTop.X = cel.posX;
                _rightTop.Y = _crnt;

                prn.Vline(_rightTop,
                          rowNext - _rightTop.Y,
                          prnPrpty);

                endX = cel.posX + cel.width;
            }
            // endX ends as the right edge of the last visible cell in display order, which closes
            // the row on the right.
            _rightTop.X = endX;
            _rightTop.Y = _crnt;

            prn.Vline(_rightTop,
                            rowNext - _rightTop.Y,
                            prnPrpty);

            // Draws only the top rule of this row. The rule under the last row is drawn by the
            // caller.
            prn.Hline(_crnt, endX, prnPrpty);

            return rowNext;
        }

        //-----------------------------------------------
        //複数行出力
        private void DrawMultiStr(
                                 int _crnt,  //印字する行
                                 HeadCell _cel)
        {

            ArrayList dspLn = foldStrData[_cel.index];

            // Starts half a pitch below the row top and then steps by font height plus half a
            // pitch. This matches the per-line height used for rowNext.
            int wrtRow = _crnt + prnPrpty.Pitch / 2;


            foreach (string str in dspLn)
            {
                prnPrpty.e.Graphics.DrawString(str,
                         prnPrpty.font,
                         System.Drawing.Brushes.Black,
                         _cel.posX,
                         wrtRow);
                wrtRow += prnPrpty.font.Height + prnPrpty.Pitch/2;

            }

        }


        //---------------------------
        //横罫線
        private int Hline(int crntRow)
        {
            prnPrpty.e.Graphics.DrawLine(prnPrpty.pen,
                              prnPrpty.PrintableWithMargine.X,
                              crntRow,
                              prnPrpty.PrintableWithMargine.Width + prnPrpty.PrintableWithMargine.X,
                              crntRow);

            return crntRow + prnPrpty.Pitch;
        }


    }

}
