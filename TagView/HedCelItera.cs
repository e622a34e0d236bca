/*
 * Provides an iterator that returns HeadCell objects in display order and records each cell's
 * array position as it goes.
 */
namespace TagView
{
    //================================================================================
    ///イテレータさ
    public class HedCelItera : IheadCell
    {
        private HeadCell[] headCel;
        private int pos = 0;
        //-----------------------------------------------
        public HedCelItera() { }

        //-----------------------------------------------
        public HedCelItera(HeadCell[] _hedCel)
        {
            headCel = _hedCel;
        }


        //-----------------------------------------------
        public bool HasNext()
        {
            // Stops once the number of calls reaches the array length, or when the array slot at
            // that position is null.
            if (pos >= headCel.Length ||
                headCel[pos] == null) return false;
            else return true;
        }
        //-----------------------------------------------
        public object Next()
        {
            HeadCell rtnHed = null;
            for (int i = 0; i < headCel.Length; i++)
            {
                // Finds the cell whose dspIdx matches the call count and writes its array position
                // into index. Null is returned if no cell matches.
                if (pos == headCel[i].dspIdx)
                {
                    headCel[i].index = i;
                    rtnHed = headCel[i];
                    break;
                }

            }

            pos++;

            return rtnHed;
        }
    }
}
