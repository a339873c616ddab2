/*
 * Sorts ListView items by a date/time column: the chosen sub-item's text is converted with
 * Utility.ConvertStringToDateTime, and the results are compared in either direction.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Sony.CamEditorX.GUI.GammaFiler
{
    /// <summary>
    /// ListView Item Comparer for Datetime
    /// </summary>
    public class ListViewDateTimeItemComparer : IComparer
    {
        /// <summary>
        /// True sorts oldest first; false, the default, sorts newest first.
        /// </summary>
        public bool m_Sort;
        private int m_Col;

        /// <summary>
        /// constructor
        /// </summary>
        public ListViewDateTimeItemComparer()
        {
            // Compares column 0, and m_Sort stays false, which gives a descending order.
            m_Col = 0;
        }

        public ListViewDateTimeItemComparer(int column, bool sort)
        {
            m_Col = column;
            m_Sort = sort;
        }
        /// <summary>
        /// Compare datetime to sort
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(object x, object y)
        {
            if (null == x)
            {
                throw (new ArgumentNullException("x"));
            }

            if (null == y)
            {
                throw (new ArgumentNullException("y"));
            }

            // Both arguments must be ListViewItem with a sub-item at m_Col, or the cast or index
            // throws.
            string dateTimex = ((ListViewItem)x).SubItems[m_Col].Text;
            string dateTimey = ((ListViewItem)y).SubItems[m_Col].Text;

            DateTime dtx = Utility.ConvertStringToDateTime(dateTimex);
            DateTime dty = Utility.ConvertStringToDateTime(dateTimey);

            if (m_Sort)
            {
                return DateTime.Compare(dtx, dty);
            }
            else
            {
                // Swapping the arguments reverses the order without negating the result.
                return DateTime.Compare(dty, dtx);
            }
        }
    }
}
