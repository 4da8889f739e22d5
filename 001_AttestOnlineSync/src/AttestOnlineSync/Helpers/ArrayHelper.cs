/*
 * Returns a new array holding the first chunks elements of data, or null when data is null.
 */
using System;

namespace AttestOnlineSync.Helpers
{
    public class ArrayHelper
    {
        public static T[] SplitArray<T>(T[] data, int chunks)
        {
            if (data == null)
                return null;

            T[] returnvalue = new T[chunks];

            Array.Copy(data, returnvalue, chunks);

            return returnvalue;
        }
    }
}
