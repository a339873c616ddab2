namespace Sony.CamEditor.GUI.UIStudio
{
    /// <summary>
    /// Values step by ten, offset by one, from 11111 to 11161. This keeps them off the 11110 to
    /// 11160 LUT export codes.
    /// </summary>
    public enum MLUTVectorStyle
    {
		ForFoxCop = 0,
        VECTOREMPTY	 		=	11111,
        VECTORMLUTCDLOFF	= 11121,
        VECTORMLUTCDLON		=	11131 ,
        VECTORMLUTSUBCDLEDIT	=	11141,
        VECTORMLUTGROUPSELECTED	=	11151,
        VECTORMLUTQUANTELSELECTED	=	11161	,
        STYLE_MODEL11 = 11121,
        STYLE_MODEL21 = 11131,
        STYLE_MODEL41 = 11141,
        STYLE_MODEL51 = 11161,
    }
 }
