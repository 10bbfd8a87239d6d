/*
 * Sorts DicWordInfo items by descending iScore: x=5, y=9 gives 9−5=4, so y comes first. Any
 * exception is logged and compares as equal.
 */
namespace OpeTrans
{
    using OpeLib;
    using System;
    using System.Collections;

    internal class DicWordInfoComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            int iResult = 0;
            try
            {
                return (((DicWordInfo) y).iScore - ((DicWordInfo) x).iScore);
            }
            catch (Exception exception)
            {
                ComApi.OutputEventLog(exception);
                return iResult;
            }
        }
    }
}
