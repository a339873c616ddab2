using System;
using System.Collections;
using System.Windows.Forms;

namespace Sony.CamEditorX.GUI.GuiLib
{
    /// <summary>
    /// ListView Item Comparer for the text of one column (the name columns of the gamma and
    /// monitor LUT lists); ListViewDateTimeItemComparer of the GammaFiler is its date twin.
    /// </summary>
    public class ListViewStringItemComparer : IComparer
    {
        /// <summary>
        /// True sorts ascending (A first), false sorts descending.
        /// </summary>
        private bool m_Sort;
        private int m_Col;

        public ListViewStringItemComparer(int column, bool sort)
        {
            m_Col = column;
            m_Sort = sort;
        }

        /// <summary>
        /// Compare the column texts to sort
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

            string textx = ((ListViewItem)x).SubItems[m_Col].Text;
            string texty = ((ListViewItem)y).SubItems[m_Col].Text;

            // Descending order comes from swapping the arguments, as in the date comparer.
            if (m_Sort)
            {
                return string.Compare(textx, texty, StringComparison.CurrentCultureIgnoreCase);
            }
            else
            {
                return string.Compare(texty, textx, StringComparison.CurrentCultureIgnoreCase);
            }
        }
    }
}
