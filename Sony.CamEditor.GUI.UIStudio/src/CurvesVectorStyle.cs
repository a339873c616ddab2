namespace Sony.CamEditor.GUI.UIStudio
{
    /// <summary>
    /// Values step by ten from 11060 to 11100.
    /// </summary>
    public enum CurvesVectorStyle
    {
		ForFxCop = 0,
        VectorEmpty	=	11060,
        VectorPreview	=	11070,
        VectorCustomEdit	=	11080 ,
        VectorParamEdit	=	11090,
        VectorUserGammaPreview	=	11100,
        SATURATION_CONTRAST_SIDE = 11070,
        GAMMA_FLOATING_SIDE = 11080,
        SATURATION_CURVE = 11090,
        /// <summary>
        /// Several curves shown on the graph; camera-mark 8-bit and 3x3 modes. Not produced by the engine.
        /// </summary>
        CVSMULTICUREVE = 11110,
        CAMARK_8BIT = 11120,
        CAMARK_3X3 = 11130,
        
    }
}
