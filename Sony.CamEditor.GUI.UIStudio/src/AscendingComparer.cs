/*
 * Orders boxed PointF values by their X coordinate alone, for non-generic sorts through IComparer,
 * so two points with the same X compare as equal whatever their Y.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Sony.CamEditor.GUI.UIStudio
{
    /// <summary>
    /// PointF(System.Drawing)のX座標比較を行うクラス
    /// </summary>
    public class AscendingComparer : IComparer
    {
        public int Compare(object x, object y)
        {            
            if (x == null)
            {
                throw new ArgumentNullException("x","Compare (object x, object y) parameter x cannot be null");
            }
            if (y == null)
            {
                throw new ArgumentNullException("y","Compare (object x, object y)parameter y cannot be null");
            }

            int returnValue = 0;
            // These unboxing casts throw InvalidCastException when either argument is not a boxed
            // PointF.
            PointF xPoint = (PointF)x;
            PointF yPoint = (PointF)y;

            // If either X is NaN, both tests are false and the result is -1.
            if (xPoint.X > yPoint.X)
            {
                returnValue = 1;
            }                
            else if (xPoint.X == yPoint.X)
            {
                returnValue = 0;
            }
            else
            {
                returnValue = -1;
            }
            return returnValue;
        }
    }
}
