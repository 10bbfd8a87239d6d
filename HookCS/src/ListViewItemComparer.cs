using System;
using System.Collections;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Forms;

using HookSys;

namespace HookCS
{
    class ListViewItemComparer : IComparer{
        public int ColSort;
        public int SgnSort;

        public ListViewItemComparer() { }
        public ListViewItemComparer(int column, int sgn1){
            ColSort = column;
            SgnSort = sgn1;
        }
        /// <summary>
        /// SgnSort 1 sorts ascending and -1 descending on column ColSort; 0 makes every row compare
        /// equal.
        /// </summary>
        public int Compare(object x, object y){
            return SgnSort * String.Compare(((ListViewItem)x).SubItems[ColSort].Text, ((ListViewItem)y).SubItems[ColSort].Text);
        }
    }
}
