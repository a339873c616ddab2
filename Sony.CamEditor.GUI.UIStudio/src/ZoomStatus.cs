/*
 * Holds a zoom factor, a top-left point and an X size, all set once by the constructor and exposed
 * through read-only properties.
 */
using System.Drawing;

namespace Sony.CamEditor.GUI.UIStudio
{
    public class ZoomStatus
    {
        //ズーム倍率
        private float m_Zoom = 1.0F;
        public float Zoom
        {
            get { return m_Zoom; }
        }
        //メーターパネル左上座標(タイムライン時間表示始め時間)
        private PointF m_TopLeft = new PointF(0.0F, 0.0F);
        public PointF TLeft
        {
            get { return m_TopLeft; }
        }
        //メーターパネルX座標
        private float m_XSize = 600.0F;
        public float XSize
        {
            get { return m_XSize; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="zoom"></param>
        /// <param name="tLeft"></param>
        /// <param name="xSize"></param>
        public ZoomStatus(float zoom, PointF tLeft, float xSize)
        {
            // Values are stored as given, with no checks, so a zero or negative zoom or size is
            // kept. The field defaults are always overwritten here.
            m_Zoom = zoom;
            m_TopLeft = tLeft;
            m_XSize = xSize;
        }
    }
}
