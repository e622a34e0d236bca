/*
 * Defines the HasNext/Next contract both iterators use, and the offset-and-text pair returned by
 * the trimming helpers.
 */
using System;


namespace TagView
{
    //-------------------------------------------
    public interface IheadCell
    {

        bool HasNext();

        Object Next();
    }

    //--------------------------------
    //intとstring
    public struct IntStr
    {
        public int i;
        public string str;
    }
}//nms
