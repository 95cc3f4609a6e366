using System;
using System.Collections;
using System.IO;

namespace SerialTouch1
{
    /// <summary>
    /// Orders picture paths by the number in their file name, so 2.jpg comes before 10.jpg.
    /// </summary>
    class DataCompare : IComparer
    {
        public int Compare(object x, object y)
        {
            return getNumber(x).CompareTo(getNumber(y));
        }

        private static int getNumber(object path)
        {
            return Convert.ToInt32(Path.GetFileNameWithoutExtension((string)path));
        }
    }
}
