/*
 * Gathers everything the drawing code shares for one printed page: three fonts, a black pen, a
 * vertical pitch, and two rectangles. The rectangles are the printable area and that area shrunk
 * by the page margins. They are computed once from the page settings when the object is created,
 * and the print event arguments give the Graphics that every drawing call uses.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace TagView
{
    //--------------------------------------
    public class PrintProperty
    {
        private Font prnFont;
        private Font bigFont;
        private Font itBoFont;
        private Pen penBlk;
        private int pich;
        private Rectangle prntblWithMargin;
        private Rectangle prntblRect;

        private PrintPageEventArgs prntEvet;
        private PageSettings defPagSet;
        //------------------------------------------------
        private void SetInitDefault(PageSettings _defPS)
        {
            prnFont = new Font("ＭＳ Ｐゴシック", 9);

            itBoFont = new Font("ＭＳ Ｐゴシック",
                                 9,
                                  FontStyle.Bold | FontStyle.Italic);

            bigFont = new Font("ＭＳ Ｐゴシック",
                                  11,
                                  FontStyle.Bold);

            penBlk = new Pen(Color.Black);

            // Pitch is the vertical gap added to each line height. Half of it is used as the
            // padding above text.
            pich = 4;

            // Must be assigned before defMargins is read below, because that property reads
            // defPagSet.Margins.
            defPagSet = _defPS;


            // The printable area is the page bounds moved in by 2 and shrunk by 44 in both width
            // and height.
            prntblRect.X = _defPS.Bounds.X + 2;

            prntblRect.Y = _defPS.Bounds.Y + 2;

            prntblRect.Width = _defPS.Bounds.Width - 44;

            prntblRect.Height = _defPS.Bounds.Height - 44;



            // For example, bounds of 0,0,850,1100 give a printable area of 2,2,806,1056. Margins
            // of 100 on each side then give a margin area of 102,102,606,856.
            prntblWithMargin.X = PrintableRect.X + defMargins.Left;

            prntblWithMargin.Y = PrintableRect.Y + defMargins.Top;

            prntblWithMargin.Width = PrintableRect.Width - (defMargins.Right + defMargins.Left);

            prntblWithMargin.Height = PrintableRect.Height - (defMargins.Bottom + defMargins.Top);


         }

        //------------------------------------------------
        public PrintProperty(PageSettings _defPS,
                             PrintPageEventArgs _e)
        {
            SetInitDefault(_defPS);

            prntEvet = _e;

        }



        //------------------------------------------------
        //プロパティ
        //------------------------------------------------
        public Rectangle PrintableWithMargine
        {
            get
            {
                return prntblWithMargin;
            }
        }

        public Pen pen
        {
            get
            {
                return penBlk;
            }
        }

        public PrintPageEventArgs e
        {
            get
            {
                return prntEvet;
            }
        }

        public Margins defMargins
        {
            get
            {
                return defPagSet.Margins;
            }
        }

        public Rectangle PrintableRect
        {
            get
            {
                return prntblRect;
            }
        }

        public int Pitch
        {
            get
            {
                return pich;
            }
        }

        public Font fntItBo
        {
            get
            {
                return itBoFont;
            }
        }

        public Font fntBig
        {
            get
            {
                return bigFont;
            }
        }

        public Font font
        {
            get
            {
                return prnFont;
            }
        }
    }//class
}//nmspc
