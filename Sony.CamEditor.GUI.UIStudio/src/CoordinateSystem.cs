/*
 * Keeps the pixel layout of a chart's plot rectangle and draws its frame, axes and gridlines on a
 * Graphics, turning value points into screen points through a shared CoordinateTransfer.
 * Constructors and Set methods fill the origin, length, interval and coefficient fields, and most
 * end by calling SetTheCoordinateSystem, which rebuilds the rectangle and title points from them.
 * SetDrawArea derives scale coefficients from a requested size against the lengths kept from
 * construction, and with DrawManesFlag set it also records pixel offsets for the negative range.
 * DrawCoordinateSystem walks vertical then horizontal gridlines, with CurveStatus choosing linear,
 * base-10 or base-2 log spacing, while DrawCoordinateSystemForZoomManager draws only the frame and
 * two axis lines.
 */
using System;
using System.Drawing;
using System.Security.Permissions;

namespace Sony.CamEditor.GUI.UIStudio
{
    /// <summary>
    /// This class is common process for coordinate system
    /// </summary>
    public class CoordinateSystem
    {
        #region member
        /// <summary>
        /// origin point of coordinate
        /// </summary>
        private PointF m_OriginPoint;

        /// <summary>
        /// y axis point of coordinate
        /// </summary>
        private PointF m_YAxisPoint;

        /// <summary>
        /// coordinate area
        /// </summary>
        private Rectangle m_CoordinateArea;

        /// <summary>
        /// width of x-axes
        /// </summary>
        private int m_XLength;

        /// <summary>
        /// length of y-axes
        /// </summary>
        private int m_YLength;
        /// <summary>
        /// Axis lengths as set by a constructor before any scaling; only constructors assign them,
        /// so SetCoefficient and SetDrawArea always measure new sizes against these.
        /// </summary>
        private int m_OrgXlength;
        private int m_OrgYlength;

        /// <summary>
        /// x interval(gridline)
        /// </summary>
        private int m_XInterval;

        /// <summary>
        /// y interval(gridline)
        /// </summary>
        private int m_YInterval;

        /// <summary>
        /// X axes title display locaiton
        /// </summary>
        private PointF m_XTitlePoint;

        /// <summary>
        /// Y axes title display locaiton
        /// </summary>
        private PointF m_YTitlePoint;
        /// <summary>
        /// Two scale factors, index 0 for x and index 1 for y, multiplied into the base lengths and
        /// the base pixel grid spacing of 20. The parameterless constructor and the one taking a
        /// y-axis point leave it null, so SetInterval, SetArea and SetDrawArea need one of the
        /// other constructors or SetCoefficient first.
        /// </summary>
        private float[] m_Coefficient;

        /// <summary>
        /// instance of class CoordinateTransfe
        /// </summary>
        private CoordinateTransfer m_CT;
        /// <summary>
        /// Pixel distance between the origin and the screen position of (-ManesXData, -ManesYData);
        /// SetDrawArea fills these only when DrawManesFlag is set and zeroes them otherwise, and
        /// both draw methods enlarge the frame by them.
        /// </summary>
        private float m_deltaX;
        private float m_deltaY;

        /// <summary>
        /// Gets x Interval value.
        /// </summary>
        /// <value>float value. Default is 25.</value>
        public float XIntervalValue
        {
            get { return this.m_XIntervalValue; }
        }

        /// <summary>
        /// Gets y Interval value.
        /// </summary>
        /// <value>float value. Default is 25.</value>
        public float YIntervalValue
        {
            get { return this.m_YIntervalValue; }
        }

        /// <summary>
        /// Value-space step between gridlines, distinct from the pixel interval fields;
        /// DrawCoordinateSystem adds it on each pass of its loops, and only the four-argument
        /// SetDrawArea and ResetIntervalValue change it.
        /// </summary>
        private float m_XIntervalValue = 25.0f;
        private float m_YIntervalValue = 25.0f;
        #endregion

        #region new
        /// <summary>
        /// Leaves every field at its default, including a null m_CT and m_Coefficient; two of the
        /// other constructors chain to it and then fill them.
        /// </summary>
        public CoordinateSystem()
        { 
        }

        /// <summary>
        /// Takes the area's top-left corner from the y-axis point rather than from origin, uses
        /// fixed lengths of 602 by MAX_Y_LIMIT, does not check CT, and neither sets m_Coefficient
        /// nor calls SetTheCoordinateSystem, so this layout stays until a Set method rebuilds it.
        /// </summary>
        public CoordinateSystem(PointF origin, PointF y, CoordinateTransfer CT)
        {
            m_CT = CT;
            m_OriginPoint = origin;
            m_YAxisPoint = y;
            m_XLength = 602;
            m_YLength = (int)UIStudioUtility.MAX_Y_LIMIT;
            m_OrgXlength = m_XLength;
            m_OrgYlength = m_YLength;
            m_CoordinateArea = new Rectangle((int)y.X, (int)y.Y, m_XLength, m_YLength);
            m_XInterval = 20;//-----xinterval
            m_YInterval = 20;//-----yinterval
            // The x title is centred under the axis: origin (50, 400) with length 602 gives (50 +
            // 301 - 30, 410) = (321, 410), the halving being integer division.
            m_XTitlePoint = new PointF(m_OriginPoint.X + m_XLength / 2 - 30, m_OriginPoint.Y + 10);
            m_YTitlePoint = new PointF(m_YAxisPoint.X - 60, m_YAxisPoint.Y + 10);
        }

        /// <summary>
        /// initialize an instance
        /// </summary>
        /// <param name="origin">origin point of coordinate</param>
        /// <param name="CT">CoordinateTransfer</param>
        public CoordinateSystem(PointF origin, CoordinateTransfer CT)
            :
            this()
        {
            // CT is checked first because the DrawManesFlag read below and SetTheCoordinateSystem
            // both dereference it.
            if (CT == null)
            {
                throw new ArgumentNullException("CT",
                    "CoordinateSystem(PointF origin, CoordinateTransfer CT) parameter CT can't be null.");
            }

            m_CT = CT;
            m_OriginPoint = origin;
            //set the coordinate coefficient      
            m_Coefficient = new float[2];
            m_Coefficient[0] = 1.0f;
            m_Coefficient[1] = 1.0f;

            // With DrawManesFlag set the pixel lengths shrink by ManesXData and ManesYData taken
            // directly as pixels: ManesXData 100 gives an x length of 602 - 100 = 502.
            if (!m_CT.DrawManesFlag)
            {
                //set the length of x and y axes
                m_XLength = 602;
                m_YLength = 326;
            }
            else
            {
                m_XLength = (602 - (int)m_CT.ManesXData);
                m_YLength = (326 - (int)m_CT.ManesYData);
            }
            // Lengths are stored before the coefficient is applied, so later rescaling starts from
            // these unscaled values.
            m_OrgXlength = m_XLength;
            m_OrgYlength = m_YLength;

            // Both coefficients are 1.0 here, so these multiplications leave the lengths and
            // intervals unchanged.
            m_XLength = (int)(m_Coefficient[0] * m_XLength);
            m_YLength = (int)(m_Coefficient[1] * m_YLength);
            // The rectangle's y is origin.Y minus the height because screen y grows downward, so
            // the area extends upward from the origin.
            m_CoordinateArea = new Rectangle((int)origin.X, (int)(origin.Y - m_YLength), m_XLength, m_YLength);
            //set the interval of both x and y axes
            m_XInterval = 20;//-----xinterval            
            m_YInterval = 20;//-----yinterval
            m_XInterval = (int)(m_Coefficient[0] * m_XInterval);
            m_YInterval = (int)(m_Coefficient[1] * m_YInterval);
            //set the title display location
            m_XTitlePoint = new PointF(m_OriginPoint.X + m_XLength / 2 - 30, m_OriginPoint.Y + 10);
            // m_YAxisPoint is still (0, 0) in this constructor, giving (-60, 10); the
            // SetTheCoordinateSystem call at the end replaces both title points anyway.
            m_YTitlePoint = new PointF(m_YAxisPoint.X - 60, m_YAxisPoint.Y + 10);
            m_XLength = (int)(m_Coefficient[0] * m_XLength);
            m_YLength = (int)(m_Coefficient[1] * m_YLength);
            //set the interval of both x and y axes
            m_XInterval = 20;//-----xinterval            
            m_YInterval = 20;//-----yinterval
            m_XInterval = (int)(m_Coefficient[0] * m_XInterval);
            m_YInterval = (int)(m_Coefficient[1] * m_YInterval);
            //set the coordinate system
            SetTheCoordinateSystem();
        }
        /// <summary>
        /// initialize an instance with area
        /// </summary>
        /// <param name="origin">origin point of coordinate</param>
        /// <param name="CT">CoordinateTransfer</param>
        /// <param name="xlength">x length of coordinate</param>
        /// <param name="ylength">y length of coordinate</param>
        public CoordinateSystem(PointF origin, int xlength, int ylength, CoordinateTransfer CT)
            :
            this()
        {
            // Unlike the two-argument constructor, CT is not checked here; a null CT raises an
            // exception once SetTheCoordinateSystem reads CurveStatus.
            m_CT = CT;
            m_OriginPoint = origin;
            //set the coordinate coefficient      
            m_Coefficient = new float[2];
            m_Coefficient[0] = 1.0f;
            m_Coefficient[1] = 1.0f;
            //set the length of x and y axes
            m_XLength = xlength;
            m_YLength = ylength;
            // The caller's lengths become the unscaled reference for SetCoefficient and
            // SetDrawArea, with no DrawManesFlag reduction applied, unlike the two-argument
            // constructor.
            m_OrgXlength = xlength;
            m_OrgYlength = ylength;
            m_XLength = (int)(m_Coefficient[0] * m_XLength);
            m_YLength = (int)(m_Coefficient[1] * m_YLength);
            m_CoordinateArea = new Rectangle((int)origin.X, (int)(origin.Y - m_YLength), m_XLength, m_YLength);
            //set the interval of both x and y axes
            m_XInterval = 20;//-----xinterval            
            m_YInterval = 20;//-----yinterval
            m_XInterval = (int)(m_Coefficient[0] * m_XInterval);
            m_YInterval = (int)(m_Coefficient[1] * m_YInterval);
            //set the title display location
            m_XTitlePoint = new PointF(m_OriginPoint.X + m_XLength / 2 - 30, m_OriginPoint.Y + 10);
            m_YTitlePoint = new PointF(m_YAxisPoint.X - 60, m_YAxisPoint.Y + 10);
            m_XLength = (int)(m_Coefficient[0] * m_XLength);
            m_YLength = (int)(m_Coefficient[1] * m_YLength);
            //set the interval of both x and y axes
            m_XInterval = 20;//-----xinterval            
            m_YInterval = 20;//-----yinterval
            m_XInterval = (int)(m_Coefficient[0] * m_XInterval);
            m_YInterval = (int)(m_Coefficient[1] * m_YInterval);
            //set the coordinate system
            SetTheCoordinateSystem();
        }
        #endregion

        /// <summary>
        /// set the coordinate area and title locations from the origin point.
        /// </summary>
        private void SetTheCoordinateSystem()
        {
            //x,y,width,height
            if (Status.LogY == m_CT .CurveStatus)
            {
                    // On log-Y the bottom edge is the screen y of FirstPoint instead of the
                    // origin, and the rectangle rises m_YLength pixels from there; every other
                    // status, including LogX, uses origin.Y.
                    m_CoordinateArea = new Rectangle((int)m_OriginPoint.X, (int)(m_CT.TransferToLocation(m_CT.FirstPoint).Y
                        - m_YLength), m_XLength, m_YLength);

            }
            else if (Status.Log == m_CT.CurveStatus)
            {
                // Log builds the same rectangle as the default branch.
                m_CoordinateArea = new Rectangle((int)m_OriginPoint.X, (int)(m_OriginPoint.Y - m_YLength), m_XLength, m_YLength);

            }
            else
            {
                m_CoordinateArea = new Rectangle((int)m_OriginPoint.X, (int)(m_OriginPoint.Y - m_YLength), m_XLength, m_YLength);
            }
            // Both titles sit inside the area: the x title 60 pixels left of the right end and 30
            // above the origin line, the y title 10 right of the origin at a fixed y of 15.
            m_XTitlePoint = new PointF(m_OriginPoint.X + m_XLength - 60, m_OriginPoint.Y - 30);
            m_YTitlePoint = new PointF(m_OriginPoint.X + 10, 15);


        }

        /// <summary>
        /// Sets the origin point for the coordinate.
        /// </summary>
        /// <param name="pt">The coordinate point.</param>
        public void SetOriginPoint(PointF pt)
        {
            // Only the origin changes; lengths and intervals are kept, and the rectangle and title
            // points move with it.
            m_OriginPoint = pt;
            this.SetTheCoordinateSystem();
        }

        /// <summary>
        /// set interval(gridline)
        /// </summary>
        /// <param name="interval">interval of both x and y axes</param>
        public void SetInterval(int interval)
        {
            // The interval is given in unscaled pixels and scaled by the current coefficient, so
            // 20 with coefficient 1.5 becomes 30; the rectangle does not depend on it, and this
            // setter does not call SetTheCoordinateSystem.
            m_XInterval = interval;
            m_YInterval = interval;


            m_XInterval = (int)(m_Coefficient[0] * m_XInterval);
            m_YInterval = (int)(m_Coefficient[1] * m_YInterval);
         }

        /// <summary>
        /// set area
        /// </summary>
        /// <param name="with">x length</param>
        /// <param name="height">y length</param>
        public void SetArea(int with, int height)
        {
            // Width and height are unscaled pixel sizes, reduced by ManesXData and ManesYData when
            // DrawManesFlag is set, then scaled. m_OrgXlength and m_OrgYlength are left alone, so
            // a later SetCoefficient or SetDrawArea measures against the constructor sizes again.
            if (!m_CT.DrawManesFlag)
            {
                m_XLength = with;
                m_YLength = height;
            }
            else
            {
                m_XLength = with - (int)m_CT.ManesXData;
                m_YLength = height - (int)m_CT.ManesYData;
            }

            m_XLength = (int)(m_Coefficient[0] * m_XLength);
            m_YLength = (int)(m_Coefficient[1] * m_YLength);
            //set the coordinate system
            this.SetTheCoordinateSystem();
        }

        /// <summary>
        /// set coefficient
        /// </summary>
        /// <param name="coe">new coefficient</param>
        public void SetCoefficient(float[] coe)
        {
            if (coe == null)
            {
                throw new ArgumentNullException("coe",
                    "SetCoefficient(float[] coe) parameter coe can't be null.");
            }

            // The array is kept by reference and must have at least two elements; SetDrawArea
            // later writes into this same array, changing the caller's copy too.
            m_Coefficient = coe;
            // Intervals restart from the base 20 and lengths from the unscaled reference, so
            // repeated calls never compound: coefficient 0.5 on 602 gives 301 every time, and an
            // earlier SetInterval value is discarded.
            m_XInterval = (int)(m_Coefficient[0] * 20);
            m_YInterval = (int)(m_Coefficient[1] * 20);
             m_XLength = (int)(m_Coefficient[0] * m_OrgXlength);
            m_YLength = (int)(m_Coefficient[1] * m_OrgYlength);
            this.SetTheCoordinateSystem();
        }

        /// <summary>
        /// Sets the draw area. size(float,float), origin(PointF)
        /// </summary>
        /// <param name="drawArea">The draw area.</param>
        /// <param name="origin">The origin.</param>
        /// <param name="xInterval">The _ x interval.</param>
        /// <param name="yInterval">The _ y interval.</param>
        public void SetDrawArea(SizeF drawArea, PointF origin, float xInterval, float yInterval)
        {
 
                // The value-space grid steps are replaced before the layout is rebuilt by the
                // two-argument overload.
                this.m_XIntervalValue = xInterval;
                this.m_YIntervalValue = yInterval;
 
            this.SetDrawArea(drawArea, origin);
        }


        /// <summary>
        /// Sets the draw area.
        /// </summary>
        /// <param name="drawArea">The draw area.</param>
        /// <param name="origin">The origin.</param>
        public void SetDrawArea(SizeF drawArea, PointF origin)
        {
            //Set the coordinate coefficient
            m_Coefficient[0] = drawArea.Width / (float)(m_OrgXlength);
            // Each coefficient is requested size over constructor size, e.g. width 903 over 602
            // gives 1.5 and a pixel interval of (int)(1.5 * 20) = 30; these writes go into the
            // existing array.
            m_Coefficient[1] = drawArea.Height / (float)(m_OrgYlength);
            //set the interval of both x and y axes
            m_XInterval = 20;//-----xinterval
            m_YInterval = 20;//-----yinterval
            m_XInterval = (int)(m_Coefficient[0] * m_XInterval);
            m_YInterval = (int)(m_Coefficient[1] * m_YInterval);
            //set origin point in coordinate
            m_OriginPoint = new PointF(origin.X, origin.Y);

            // Without DrawManesFlag the whole draw area is used and the offsets are zero; with it,
            // the distance from the origin to the screen point of the negative corner is cut from
            // the lengths so grid and margin share the draw area.
            if (!m_CT.DrawManesFlag)
            {
                m_deltaX = 0;
                m_deltaY = 0;

                m_XLength = (int)drawArea.Width;
                m_YLength = (int)drawArea.Height;
            }
            else
            {
                // For example, origin X 100 and a transferred X of 60 give m_deltaX 40, so a
                // 600-wide area leaves an x length of 560.
                PointF deltaPoint = m_CT.TransferToLocation(
                    new PointF(-m_CT.ManesXData, -m_CT.ManesYData));

                m_deltaX = m_OriginPoint.X - deltaPoint.X;
                m_deltaY = m_OriginPoint.Y - deltaPoint.Y;

                m_XLength = (int)drawArea.Width - (int)m_deltaX;
                m_YLength = (int)drawArea.Height - (int)m_deltaY;
            }
  
            //set the coordinate system
            this.SetTheCoordinateSystem();
        }

        #region draw in main window
        /// <summary>
        /// Draww the coordinate system.(x,y axes and gridline).
        /// Create Date : 2008/6/13
        /// </summary>
        /// <param name="dc">devicecontext</param>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public Graphics DrawCoordinateSystem(Graphics dc)
        {
            // coorPen draws ordinary gridlines, axisPen the line at loop value zero and framePen
            // the border. Any exception inside the try, the null-dc check included, is absorbed by
            // the empty catch, so the method returns dc with whatever was drawn so far.
            using (Pen coorPen = new Pen(Color.DarkGray, 1))
            using (Pen framePen = new Pen(Color.DarkGray, 1.8f))
            using (Pen axisPen = new Pen(Color.FromArgb(150, 150, 150), 2))
            {
                try
                {
                    if (dc == null)
                    {
                        throw new ArgumentNullException("dc", "Parameter cannot be null");
                    }
                    float xIntervalValue = 0.0f;
                    #region
                    PointF pt = new PointF(0.0f, 0.0f);

                    PointF difference = m_CT.TransferToLocation(pt);

                    PointF difference1 = new PointF(difference.X - 20, difference.Y);

                    #endregion

                    // On the log-X scale the first grid value is the base-10 log of FirstPoint.X.
                    // On the full log scale it is the base-2 log of FirstPoint.X divided by
                    // UIStudioUtility.Denominator.
                    if (Status.LogX == m_CT.CurveStatus
                        || Status.Log == m_CT.CurveStatus)
                    {
                        PointF firstPoint = m_CT.FirstPoint;
                        // For FirstPoint.X of 100 the log-X start is log10(100) = 2; on the log
                        // scale, FirstPoint.X equal to 4 times Denominator gives log2(4) = 2.
                        xIntervalValue = (Status.LogX == m_CT.CurveStatus)
                            ? (float)Math.Log10(firstPoint.X)
                            : (float)(Math.Log(firstPoint.X / UIStudioUtility.Denominator, 2));
                    }
                    else
                    {
                        xIntervalValue = m_XIntervalValue;
                    }

                    // With DrawManesFlag the start snaps to a whole number of steps inside the
                    // negative edge: ManesXData 60 and step 25 give (int)(-2.4) = -2, so -50,
                    // since the int cast truncates toward zero.
                    if (m_CT.DrawManesFlag)
                    {
                        xIntervalValue = ((int)(-m_CT.ManesXData / m_XIntervalValue))
                            * m_XIntervalValue;
                    }

                    // On the log scale without DrawManesFlag the first vertical line is one step
                    // past the start value.
                    if (Status.Log == m_CT.CurveStatus
                        && !m_CT.DrawManesFlag)
                    {
                        xIntervalValue += m_XIntervalValue;
                    }

                    // On the log scales the frame is anchored at the screen position of
                    // FirstPoint, log-Y and log taking its bottom from FirstPoint's screen y; the
                    // linear case draws m_CoordinateArea as built.
                    if (!m_CT.DrawManesFlag)
                    {
                        #region x-axis

                        if (Status.LogX == m_CT.CurveStatus)
                        {
                            PointF firstPoint = m_CT.FirstPoint;
                            PointF pt3 = new PointF(firstPoint.X, m_CoordinateArea.Y);
                            PointF result2 = m_CT.TransferToLocation(pt3);
                            Rectangle area = new Rectangle((int)result2.X, m_CoordinateArea.Y,
                                m_CoordinateArea.Width, m_CoordinateArea.Height);
                            dc.DrawRectangle(framePen, area);
                        }
                        else if (Status.LogY == m_CT.CurveStatus)
                        {
                            PointF pt3 = new PointF(m_CT.FirstPoint.X, m_CT.FirstPoint.Y);
                            PointF points5 = m_CT.TransferToLocation(pt3);
                            Rectangle area = new Rectangle((int)points5.X, (int)points5.Y - m_YLength,
                                0 + m_CoordinateArea.Width, 0 + m_CoordinateArea.Height);
                            dc.DrawRectangle(framePen, area);
                        }
                        else if (Status.Log == m_CT.CurveStatus)
                        {
                            PointF pt3 = new PointF(m_CT.FirstPoint.X, m_CT.FirstPoint.Y);
                            PointF points5 = m_CT.TransferToLocation(pt3);
                            Rectangle area = new Rectangle((int)points5.X, (int)points5.Y - m_YLength,
                                 m_CoordinateArea.Width, 0 + m_CoordinateArea.Height + 1);
                            dc.DrawRectangle(framePen, area);
                        }
                        else
                        {
                            dc.DrawRectangle(framePen, m_CoordinateArea);
                        }
                        #endregion
                    }
                    else
                    {
                        #region
                        // With DrawManesFlag the frame grows left by m_deltaX and in height by
                        // m_deltaY plus one pixel, enclosing the negative margin with the grid.
                        Rectangle area = new Rectangle((int)(m_OriginPoint.X - m_deltaX),
                            (int)(m_OriginPoint.Y - m_YLength - 2 * m_deltaY),
                            (int)(m_XLength + m_deltaX + 1),
                            (int)(m_YLength + m_deltaY + 1));

                        dc.DrawRectangle(framePen, area);
                        #endregion
                    }

                    // Each pass turns the current x value into a screen point, draws a line
                    // m_YLength pixels up from it and advances by m_XIntervalValue, until the
                    // point passes the right edge.
                    while (true)
                    {
                        PointF valuePoint;
                        PointF transferResult;
                        PointF pointLine;
                        if (!m_CT.DrawManesFlag)
                        {
                            if (Status.LogX == m_CT.CurveStatus)
                            {
                                // On log-X the loop value is an exponent and the plotted value is
                                // 10 to that power: with a step of 1, values 2, 3, 4 put lines at
                                // 100, 1000 and 10000.
                                valuePoint = new PointF((float)Math.Pow(10.0, xIntervalValue), 0);
                                transferResult = m_CT.TransferToLocation(valuePoint);
                                pointLine = new PointF(transferResult.X, transferResult.Y - m_YLength);
                            }
                            else if (Status.LogY == m_CT.CurveStatus)
                            {
                                valuePoint = new PointF(xIntervalValue, m_CT.FirstPoint.Y);
                                transferResult = m_CT.TransferToLocation(valuePoint);
                                pointLine = new PointF(transferResult.X, transferResult.Y - m_YLength);
                            }
                            else if (Status.Log == m_CT.CurveStatus)
                            {
                                // On the log scale the plotted value is Denominator times 2 to the
                                // loop value, the inverse of the start computed above.
                                valuePoint = new PointF((float)(Math.Pow(2, xIntervalValue) * UIStudioUtility.Denominator), m_CT.FirstPoint.Y);
                                transferResult = m_CT.TransferToLocation(valuePoint);
                                pointLine = new PointF(transferResult.X, transferResult.Y - m_YLength);
                            }
                            else
                            {
                                valuePoint = new PointF(xIntervalValue, 0);
                                transferResult = m_CT.TransferToLocation(valuePoint);
                                pointLine = new PointF(transferResult.X, transferResult.Y - m_YLength);
                            }
                        }
                        else
                        {
                            // With DrawManesFlag each line starts at the negative y edge and
                            // reaches m_deltaY further up to meet the enlarged frame.
                            valuePoint = new PointF(xIntervalValue, -m_CT.ManesYData);
                            transferResult = m_CT.TransferToLocation(valuePoint);
                            pointLine = new PointF(transferResult.X, transferResult.Y - m_YLength - m_deltaY);
                        }

                        // The line has passed the right edge, measured from the origin for linear
                        // and log-Y and from FirstPoint's screen x for log-X and log; the first
                        // clause applies to every status and allows one pixel of slack.
                        if ((transferResult.X - 1 > m_OriginPoint.X + m_XLength)
                            || (transferResult.X > m_CT.TransferToLocation(m_CT.FirstPoint).X + m_XLength
                                       && Status.LogX == m_CT.CurveStatus)
                                     || (transferResult.X > m_OriginPoint.X + m_XLength
                                          && Status.LogY == m_CT.CurveStatus)
                                     || (transferResult.X > m_CT.TransferToLocation(m_CT.FirstPoint).X + m_XLength
                                     && Status.Log == m_CT.CurveStatus)
                                     )
                        {
                            break;
                        }
                        else
                        {
                            // A loop value of exactly zero gets the heavier axisPen; on the log
                            // scales that means exponent zero, not value zero.
                            if (0 != xIntervalValue)
                            {
                                dc.DrawLine(coorPen, transferResult, pointLine);
                            }
                            else
                            {
                                //draw a y-axes
                                dc.DrawLine(axisPen, transferResult, pointLine);
                            }


                            PointF pointCaption = new PointF(transferResult.X - 10, transferResult.Y);
                            if (Status.LogX == m_CT.CurveStatus || Status.Log == m_CT.CurveStatus)
                            {
                                xIntervalValue += m_XIntervalValue;
                            }
                            else
                            {
                                xIntervalValue += m_XIntervalValue;
                            }

                            // Caps the loop value at 5000; the exception lands in the empty catch,
                            // so in that case no horizontal gridlines are drawn.
                            if (xIntervalValue > 5000f)
                            {
                                throw new ArgumentNullException("xValue > 5000");
                            }


                        }

                    }
                    #region y-axis
                    float yInterval = 0;
                    // LogY takes FirstPoint.Y directly as the starting exponent; linear and log-X
                    // start one step above zero, so their zero line is drawn only with
                    // DrawManesFlag, while log restarts at zero below.
                    if (Status.LogY == m_CT.CurveStatus)
                    {
                        yInterval = m_CT.FirstPoint.Y;
                    }
                    else if (Status.Log == m_CT.CurveStatus)
                    {
                        yInterval = m_YIntervalValue;
                    }
                    else
                    {
                        yInterval = m_YIntervalValue;
                    }
                    if (m_CT.DrawManesFlag)
                    {
                        // Same snapping as for x: ManesYData 40 and step 25 give (int)(-1.6) = -1,
                        // so -25.
                        yInterval = ((int)(-m_CT.ManesYData / m_YIntervalValue))
                            * m_YIntervalValue;
                    }

                    if (Status.Log == m_CT.CurveStatus
                        && !m_CT.DrawManesFlag)
                    {
                        yInterval = 0;
                    }
                    // Each pass places a line at the current y value from the left edge, m_XLength
                    // pixels across plus m_deltaX with DrawManesFlag, until its screen y rises
                    // past the top.
                    while (true)
                    {
                        PointF range;
                        PointF points3;
                        PointF points4;
                        if (!m_CT.DrawManesFlag)
                        {
                            if (Status.LogX == m_CT.CurveStatus)
                            {
                                PointF firstPoint = m_CT.FirstPoint;
                                range = new PointF(firstPoint.X, yInterval);
                                points3 = m_CT.TransferToLocation(range);
                                points4 = new PointF(points3.X + m_XLength, points3.Y);
                            }
                            else if (Status.LogY == m_CT.CurveStatus)
                            {
                                PointF firstPoint = m_CT.FirstPoint;
                                // On log-Y the loop value is an exponent and the plotted value is
                                // 10 to that power; the log scale keeps y linear here.
                                range = new PointF(firstPoint.X, (float)(Math.Pow(10.0, yInterval)));
                                points3 = m_CT.TransferToLocation(range);
                                points4 = new PointF(points3.X + m_XLength, points3.Y);
                            }
                            else if (Status.Log == m_CT.CurveStatus)
                            {
                                range = new PointF(m_CT.FirstPoint.X, yInterval);
                                points3 = m_CT.TransferToLocation(range);
                                points4 = new PointF(points3.X + m_XLength, points3.Y);
                            }
                            else
                            {
                                range = new PointF(0, yInterval);
                                points3 = m_CT.TransferToLocation(range);
                                points4 = new PointF(points3.X + m_XLength, points3.Y);
                            }
                        }
                        else
                        {
                            range = new PointF(-m_CT.ManesXData, yInterval);
                            points3 = m_CT.TransferToLocation(range);
                            points4 = new PointF(points3.X + m_XLength + m_deltaX, points3.Y);
                        }
                        // Screen y decreases upward, so the line is past the top once points3.Y is
                        // above the top edge: origin.Y minus m_YLength minus twice m_deltaY, or
                        // m_CoordinateArea.Y on log-Y and log.
                        if ((points3.Y < m_OriginPoint.Y - m_YLength - 2 * m_deltaY)
                            || (points3.Y < m_CoordinateArea.Y
                                      && Status.LogY == m_CT.CurveStatus)
                                      || (points3.Y < m_CoordinateArea.Y
                                      && Status.Log == m_CT.CurveStatus))
                        {
                            break;
                        }
                        else
                        {
                            // At y value zero the x axis is drawn with axisPen.
                            if (0 != yInterval)
                            {

                                dc.DrawLine(coorPen, points3, points4);
                            }
                            else
                            {
                                //draw x-axes
                                dc.DrawLine(axisPen, points3, points4);
                            }


                            PointF valuePoint = new PointF(points3.X - 27, points3.Y - 6);
                            if (Status.LogY == m_CT.CurveStatus)
                            {
                                yInterval += m_YIntervalValue;
                            }
                            else
                            {
                                yInterval += m_YIntervalValue;
                            }
                            // Same 5000 cap as the x loop, also ending in the empty catch.
                            if (yInterval > 5000f)
                            {
                                throw new ArgumentNullException("yValue > 5000");
                            }

                        }

                    }
                    #endregion
                }
                catch
                {
                }
                finally
                {
                    if (axisPen != null)
                    {
                        axisPen.Dispose();
                    }
                    if (framePen != null)
                    {
                        framePen.Dispose();
                    }
                    if (coorPen != null)
                    {
                        coorPen.Dispose();
                    }
                }
            }
            // Returns the Graphics it was given, also after an exception was absorbed.
            return dc;
        }
        #endregion

        #region draw in zoome manager
        /// <summary>
        /// Draww the coordinate system for zoom manager.(x,y axes only).
        /// Create Date : 2008/06/13
        /// Modify Date :2008/07/24
        /// </summary>
        ///<param name="dc">devicecontext</param> 
        public Graphics DrawCoordinateSystemForZoomManager(Graphics dc)
        {
            // Here the null check is outside any try, so a null dc reaches the caller as an
            // exception.
            if (dc == null)
            {
                throw new ArgumentNullException("dc", "Parameter cannot be null");
            }
            using (Pen framePen = new Pen(Color.DarkGray, 1.8f))
            using (Pen axisPen = new Pen(Color.FromArgb(150, 150, 150), 2))
            {
                #region
                // Axes cross at the screen point of (0, 0), or (Denominator, 0) on the log scale,
                // the x value that matches exponent zero in DrawCoordinateSystem.
                PointF pt = new PointF(0.0F, 0.0F);

                if (Status.Log == m_CT.CurveStatus)
                {
                    pt = new PointF(UIStudioUtility.Denominator, 0);
                }

                PointF difference = m_CT.TransferToLocation(pt);

                // Without DrawManesFlag only Log and Normal set the area; for LogX or LogY it
                // stays an empty rectangle at (0, 0), so the frame and axis lines have no length.
                Rectangle area = new Rectangle();

                #region x-axis

                if (!m_CT.DrawManesFlag)
                {
                    if (Status.Log == m_CT.CurveStatus)
                    {
                        PointF firstPoint = m_CT.FirstPoint;
                        PointF pf = new PointF(firstPoint.X, m_CT.FirstPoint.Y);
                        PointF pf1 = m_CT.TransferToLocation(pf);
                        area = new Rectangle((int)pf1.X, (int)pf1.Y - m_YLength,
                            0 + m_CoordinateArea.Width, 0 + m_CoordinateArea.Height + 1);
                    }
                    else if (Status.Normal == m_CT.CurveStatus)
                    {
                        area = m_CoordinateArea;
                    }
                }
                else
                {
                    // Same enlarged frame as DrawCoordinateSystem draws with DrawManesFlag.
                    area = new Rectangle((int)(m_OriginPoint.X - m_deltaX),
                        (int)(m_OriginPoint.Y - m_YLength - 2 * m_deltaY),
                        (int)(m_XLength + m_deltaX + 1),
                        (int)(m_YLength + m_deltaY + 1));

                }

                dc.DrawRectangle(framePen, area);

                //draw a x-axes
                dc.DrawLine(axisPen, new Point(area.Left, (int)difference.Y), 
                    new Point(area.Right, (int)difference.Y));
                #endregion

                //draw a y-axes
                dc.DrawLine(axisPen, new Point((int)difference.X, area.Top), 
                    new Point((int)difference.X, area.Bottom));
                #endregion

                return dc;
            }
        }
        #endregion

        /// <summary>
        /// Resets the interval value.
        /// </summary>
        /// <param name="xInterval">The x interval.</param>
        /// <param name="yInterval">The y interval.</param>
        public void ResetIntervalValue(float xInterval,float yInterval)
        {
            // Only the value-space steps change; the pixel layout is not rebuilt, and the new
            // spacing shows on the next DrawCoordinateSystem call.
            this.m_XIntervalValue = xInterval;
            this.m_YIntervalValue = yInterval;
        }
   }
}
