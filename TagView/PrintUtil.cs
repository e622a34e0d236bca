/*
 * Provides measuring and line helpers shared by the drawing classes. The three Set methods measure
 * a string with the event's Graphics and return an IntStr. The IntStr holds the X offset inside a
 * given width, for left, right or centre alignment, and the text to draw, cut by CutStr when it
 * does not fit. Vline and Hline draw single rules with the shared pen.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;


namespace TagView
{
    public class PrintUtil
    {
        public PrintUtil(){}

        //---------------------------------------
        internal IntStr SetLeftTrim(string _dspStr,
                                   int _wid,
                                   PrintProperty prnPrpty)
        {
            IntStr rtStr;
            int wdt = (int)prnPrpty.e.Graphics.MeasureString(_dspStr, prnPrpty.font).Width;

            // Text that is too wide is cut. The offset stays 0, so the text always starts at the
            // left edge of the cell.
            if (_wid < wdt) rtStr.str = CutStr(prnPrpty.e, _dspStr, prnPrpty.font, _wid);
            else rtStr.str = _dspStr;

            rtStr.i = 0;

            return rtStr;
        }

        //---------------------------------------
        internal IntStr SetRightTrim(string _dmy,
                                   Font _font,
                                   int _wid,
                                   PrintPageEventArgs _e)
        {
            IntStr rtStr;
            int wdt = (int)_e.Graphics.MeasureString(_dmy, _font).Width;

            // A string exactly as wide as the cell goes to the cut branch. For example, text 30
            // wide in a 100-wide cell gets offset 70.
            if (_wid > wdt)
            {
                rtStr.i = _wid - wdt;
                rtStr.str = _dmy;
            }
            else
            {
                rtStr.i = 0;
                rtStr.str = CutStr(_e, _dmy, _font, _wid);
            }

            return rtStr;
        }

        //---------------------------------------
        internal IntStr SetMidTrim(string _titl,
                                   Font _font,
                                   int _wid,
                                   PrintPageEventArgs _e)
        {
            IntStr rtStr;
            int wdt = (int)_e.Graphics.MeasureString(_titl, _font).Width;

            if (_wid > wdt)
            {
                // Centring splits the spare width in half, using integer division. For example, a
                // spare width of 31 gives an offset of 15.
                rtStr.i = (_wid - wdt) / 2;
                rtStr.str = _titl;
            }
            else
            {
                rtStr.i = 0;
                rtStr.str = CutStr(_e, _titl, _font, _wid);
            }

            return rtStr;
        }


        //-----------------------------------------------
        //あふれる文字を切って、紙面にあうようにする
        internal string CutStr(PrintPageEventArgs _e,
                             string _str,
                             Font _font,
                             int _wid)
        {
            //------------------------
            string cap = "";
            string curnt = "";
            int maxLn;

            // For example, a width of 100 with a font height of 12 leaves a limit of 88.
            _wid -= _font.Height;//半角が入る分マイナス


            StringItera sit = new StringItera(_str);

            while (sit.HasNext())
            {
                curnt = cap;
                string dmy = (String)sit.Next();

                cap += dmy;

                maxLn = (int)_e.Graphics.MeasureString(cap, _font).Width;

                // Returns the longest prefix that measures under the reduced width. If the first
                // character already reaches it, the result is empty.
                if (_wid <= maxLn)
                {
                    return curnt;
                }
            }

            // The whole string fits within the reduced width.
            return cap;

        }

        
    //----------------------------------
    public void Vline(Point rightTop,
                      int _hi,
                      PrintProperty prnProp)
        {
            // Draws straight down from the given point for _hi units.
            prnProp.e.Graphics.DrawLine(prnProp.pen,
                                           rightTop.X,
                                           rightTop.Y,
                                           rightTop.X,
                                           rightTop.Y + _hi);

        }
        //------------------------------------
        //罫線
        //--------------------------------------
        internal void Hline(int _row,
                            int _end,
                            PrintProperty prnProp)
        {
            // Always starts at the left margin, whatever the column layout.
            prnProp.e.Graphics.DrawLine(prnProp.pen,
                                        prnProp.PrintableWithMargine.X,
                                        _row,
                                        _end,
                                        _row);


      }
    }
}
