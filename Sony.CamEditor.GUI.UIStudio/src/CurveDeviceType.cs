namespace Sony.CamEditor.GUI.UIStudio
{
    /// <summary>
    /// The numbers differ from GammaFileDeviceType, which lists the same models as 1 to 6 in
    /// another order. Convert between them by name, not by value.
    /// </summary>
    public enum CurveDeviceType
    {
		ForFxCop = 0,
        SRW_9000	=	10200,
        F23_F35	= 10210,
        HDC1000Serial	=	10220,
        HDWF900	=	10230,
        HDCF950	=	10240,
        GENESIS	=	10250,
        /// <summary>
        /// Hue/saturation vectorscope; never a draw-zone status of the engine.
        /// </summary>
        HueSaturationVectscope = 10260,
    } 
}
