/*
 * Iterates over a string one UTF-16 code unit at a time, returning each as a one-character string.
 */
namespace TagView
{
    //--------------------------------------
    public class StringItera : IheadCell
    {
        string orgStr;
        int pos = 0;
        public StringItera(string _taget)
        {
            orgStr = _taget;
        }

        public bool HasNext()
        {
            if (pos >= orgStr.Length) return false;
            else return true;
        }

        public object Next()
        {
            string rstStr;
            // Next itself does no bounds check, so HasNext must be called first.
            rstStr = orgStr.Substring(pos, 1);
            pos++;
            return rstStr;
        }

    }//class
}
