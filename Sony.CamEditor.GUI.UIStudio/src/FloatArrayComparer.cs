/*
 * Orders boxed float values through the non-generic IComparer interface, so it can be handed to
 * sorts such as Array.Sort, returning 1, 0 or -1 from the sign of x minus y.
 */
using System;
using System.Collections;

namespace Sony.CamEditor.GUI.UIStudio
{
    /// <summary>
    /// class FloatArrayComparer.
    /// </summary>
	public class FloatArrayComparer : IComparer 
	{
        #region Methods
        /// <summary>
        /// An integer result of the comparing performed.
        /// </summary>
        /// <param name="x">The object X.</param>
        /// <param name="y">The object Y.</param>
        /// <returns>An integer result of the comparing performed.</returns>
        public int Compare(object x, object y)
        {
            // Null arguments are rejected up front, so a null is never ordered before or after a
            // value.
            if (x == null)
            {
                throw new ArgumentNullException("x",
                    "Compare (object x, object y) parameter x can't be null.");
            }
            if (y == null)
            {
                throw new ArgumentNullException("y",
                    "Compare (object x, object y) parameter y can't be null.");
            }

            int result = 0;
            if (x == null && y == null)
            {
                result = 0;
            }
            else if (x == null)
            {
                result = -1;
            }
            else if (y == null)
            {
                result = 1;
            }
            else
            {
                // The casts unbox, so each argument must be a boxed float; a boxed double or int
                // throws InvalidCastException.
                float valX = (float)x;
                float valY = (float)y;
                // Sign of the difference decides: 2.5 and 1.0 give 1.5, so 1; with a NaN on either
                // side both tests fail and -1 is returned.
                if (valX - valY > 0)
                {
                    result = 1;
                }
                else if (valX - valY == 0)
                {
                    result = 0;
                }
                else
                {
                    result = -1;
                }
            }
            return result;
        }
        #endregion
    }
}
