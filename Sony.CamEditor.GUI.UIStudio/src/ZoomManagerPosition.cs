namespace Sony.CamEditor.GUI.UIStudio
{
    using System;

    /// <summary>
    /// This class holds and ZoomBar postion
    /// </summary>
    public class ZoomManagerPosition : ICloneable
    {
        /// <summary>
        /// Position of zoom bar : quadrant
        /// </summary>
        private QuadrantIndex m_Quad;
        
        /// <summary>
        /// Position of zoom bar : proportion of x
        /// </summary>
        private float m_XProportion;

        /// <summary>
        /// Position of zoom bar : proportion of y
        /// </summary>
        private float m_YProportion;

        /// <summary>
        /// Open or close zoom bar
        /// </summary>
        private bool m_OpenFlag;

        #region default Values

        /// <summary>
        /// Default quadrant index
        /// </summary>
        private readonly QuadrantIndex default_quad = QuadrantIndex.FORTH_QUAD;

        /// <summary>
        /// default proportion of x
        /// </summary>
        private readonly float default_XProportion;

        /// <summary>
        /// default proportion of y
        /// </summary>
        private readonly float default_YProportion;

        /// <summary>
        /// default zoombar open flag
        /// </summary>
        private readonly bool default_OpenFlag = true;

        #endregion
        
        /// <summary>
        /// Initialize ZoomManagerPosition with default
        /// </summary>
        public ZoomManagerPosition()
        {
            // With no arguments the bar sits in the bottom-right quadrant, open, and both
            // proportions are 0 because their default fields are never assigned.
            this.m_Quad = this.default_quad;
            this.m_XProportion = this.default_XProportion;
            this.m_YProportion = this.default_YProportion;
            this.m_OpenFlag = this.default_OpenFlag;
        }

        /// <summary>
        /// Initialize ZoomManagerPosition with specific values
        /// </summary>
        /// <param name="quad">position of zoom bar : quadrant</param>
        /// <param name="xProportion">position of zoom bar : proportion of x</param>
        /// <param name="yProportion">position of zoom bar : proportion of y</param>
        /// <param name="openFlag">Open or close zoom bar</param>
        public ZoomManagerPosition(QuadrantIndex quad, float xProportion, float yProportion, bool openFlag)
        {
            // Values are stored as given; proportions are not range-checked here, so callers must
            // keep them meaningful for the quadrant.
            this.m_Quad = quad;
            this.m_XProportion = xProportion;
            this.m_YProportion = yProportion;
            this.m_OpenFlag = openFlag;
        }

        /// <summary>
        /// Gets and sets m_Quad
        /// </summary>
        public QuadrantIndex Quad
        {
            get
            {
                return this.m_Quad;
            }

            // Setters apply immediately with no validation or change notification.
            set
            {
                this.m_Quad = value;
            }
        }

        /// <summary>
        /// Gets and sets m_XProportion
        /// </summary>
        public float XProportion
        {
            get
            {
                return this.m_XProportion;
            }

            set
            {
                this.m_XProportion = value;
            }
        }

        /// <summary>
        /// Gets and sets m_YProportion
        /// </summary>
        public float YProportion
        {
            get
            {
                return this.m_YProportion;
            }

            set
            {
                this.m_YProportion = value;
            }
        }

        /// <summary>
        /// Gets and sets m_OpenFlag
        /// </summary>
        public bool OpenFlag
        {
            get
            {
                return this.m_OpenFlag;
            }

            set
            {
                this.m_OpenFlag = value;
            }
        }

        /// <summary>
        /// It returns clone of this
        /// </summary>
        /// <returns>clone</returns>
        public object Clone()
        {
            // Starts from the default instance, so every field must be copied below; a field added
            // to this class but not copied here would silently revert to its default in clones.
            ZoomManagerPosition zmp = new ZoomManagerPosition();

            zmp.Quad = this.Quad;
            zmp.XProportion = this.XProportion;
            zmp.YProportion = this.YProportion;
            // All members are value types, so the clone shares nothing with this instance.
            zmp.OpenFlag = this.OpenFlag;

            return zmp;
        }
    }
}
