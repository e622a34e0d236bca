/*
 * Holds the per-column record that DispData fills and that the printing classes then rescale.
 */
namespace TagView
{
    public class HeadCell
    {
        public int posX;
        public int index;
        public int dspIdx;
        public int width;
        public string name;
        public string caption;
        /// <summary>
        /// Set only for the fixed column positions listed in DispData.
        /// </summary>
        public bool num;//数値でTrue
        public HeadCell(){}
    }
}
