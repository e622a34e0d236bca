/*
 * Drives the printing of a page from the snapshot held by DispData. The constructor first scales
 * the column widths to the printable width, then places the columns left to right in display
 * order. PrintPageHead draws the title lines. PrintDataArea draws the caption row and as many data
 * rows as fit on the page, then returns where the next page should start. Both methods draw
 * through DrawDispData and DataAline, which share the same PrintProperty and HeadCell array.
 */
using System.Windows.Forms;

namespace TagView
{
    public class PrintDispData
    {
        private PrintProperty prnPrpty;
        private DispData dispData;
        DrawDispData draw;


        //------------------------------------------------
        private PrintDispData() { }

        //------------------------------------------------
        public PrintDispData(DispData _data, PrintProperty _prop)
        {
            dispData = _data;
            prnPrpty = _prop;
            draw = new DrawDispData(_data, _prop);

            // Scaling must come first, because SetX_OnDspIdx builds positions from the scaled
            // widths.
            FixMargine();
            SetX_OnDspIdx();
            
        }


        //--------------------------------
        private void SetX_OnDspIdx()
        {
            int X = 0;

            HeadCell hed;
            HedCelItera itr = new HedCelItera(dispData.HeadCell);

            while (itr.HasNext())
            {
                hed = (HeadCell)itr.Next();

                // The first displayed column starts at the left margin, and the rest follow by
                // accumulated width.
                if(hed.dspIdx == 0)
                {
                    hed.posX = prnPrpty.PrintableWithMargine.X;
                    X = hed.posX;
                }

                        


                // Zero-width columns add nothing, so the next visible column takes their place.
                hed.posX = X;
                X += hed.width;
            }

        }



        //---------------------------------
        private void FixMargine()
        {
            int lastIdx, lastEnd;
            float rito = 0;
            float pWid = 0;
            float fWid;
            HeadCell hed;

            
             // Nothing is scaled when the grid had no columns to copy.
             if (dispData.HeadCell[0] == null) return;

             lastIdx = dispData.HeadCell.Length - 1;
             // Total width in grid pixels, taken from the last column in array order.
             lastEnd = dispData.HeadCell[lastIdx].posX + dispData.HeadCell[lastIdx].width;


             pWid = prnPrpty.PrintableWithMargine.Width;

             // Ratio of paper width to grid width. For example, a 700-wide margin area with a
             // total of 1000 gives 0.7, so a 120-wide column becomes 84.
             rito = pWid / lastEnd;

             for (int i = 0; i < dispData.HeadCell.Length; i++)
             {
                 hed = dispData.HeadCell[i];

                 // Hidden columns keep width 0 and only have their position scaled.
                 if (hed.width == 0)
                 {
                     fWid = hed.posX;
                     hed.posX = (int)(fWid * rito);
                 }
                 else
                 {
                     fWid = hed.width;
                     hed.width = (int)(fWid * rito);
                     if (i == 0)
                     {
                         hed.posX = prnPrpty.PrintableWithMargine.X;
                     }
                     else
                     {
                         // Rebuilt in array order here. SetX_OnDspIdx then replaces this with
                         // display-order positions.
                         hed.posX = dispData.HeadCell[i - 1].width + dispData.HeadCell[i - 1].posX;
                     }

                 }
             }


        }


        public void tstDrwLine()
        {
            draw.chkPrntblArea();
        }

        //----------------------------------
        public int PrintPageHead(string _pgHead,
                                 string _srcCond)
        {
            int crntRow = 0;


            // Each step returns the Y just below what it drew, so the next step starts there.
            crntRow = draw.Headder(_pgHead);

            crntRow = draw.Nonbl(crntRow, _srcCond);


            return crntRow;
        }


        //--------------------------------
        public int PrintDataArea(int crntRow,
                                 bool _fold,
                                 int _start)
        {
            //項目名を出して
            crntRow = draw.DataHead(prnPrpty.fntItBo, crntRow);


            PrintUtil prn = new PrintUtil();

            // Right edge of the last displayed column, used for the closing rules.
            int endX = RightEndX();

            DataAline aLine = new DataAline(dispData.HeadCell,
                                            prnPrpty,
                                            _fold);

            // Starts at _start, so each page continues where the previous call stopped.
            for (int i = _start; i < dispData.DataCell.GetLength(1); i++)
            {
                // Gathers one row across all columns, in array order, which is the order
                // FormatLine indexes.
                string[] _column = new string[dispData.DataCell.GetLength(0)];
                for (int j = 0; j < dispData.DataCell.GetLength(0); j++)
                {
                    _column[j] = dispData.DataCell[j, i];
                }


                //配列渡して、高さと並べ替えをもらう
                int fix_hi = aLine.FormatLine(_column);

                //一行線を引く事を考えて、線を引けなくなる分を超えてたら終わり
                if (crntRow + fix_hi > prnPrpty.PrintableWithMargine.Height + prnPrpty.PrintableWithMargine.Y)
                {

                    // The row does not fit, so the table is closed with a bottom rule. The index
                    // of the first unprinted row is returned. For example, with a margin area
                    // ending at 1050, a row at 1040 with height 16 reaches 1056 and is moved to
                    // the next page.
                    prn.Hline(crntRow, endX, prnPrpty);
                    return (i);//改ページナウ!
                }

                //配列渡して描画
                crntRow = aLine.WriteAline(crntRow);

            }

            prn.Hline(crntRow, endX, prnPrpty);

            // Returning the row count means every row was printed.
            return dispData.DataCell.GetLength(1);
        }

        private int RightEndX()
        {
            // The last displayed column is the one whose dspIdx equals Length minus 1. If none
            // matches, the result is 0.
            int lastCell = dispData.HeadCell.Length - 1;//最後の項目のdisplayINDEX

            int lastX = 0;

            for (int i = 0; i < dispData.HeadCell.Length; i++)
            {
                if (lastCell == dispData.HeadCell[i].dspIdx)
                {
                    lastX = dispData.HeadCell[i].posX + dispData.HeadCell[i].width;
                    break;
                }
            }

            return lastX;
        }

    }//classs
}//nmspc
