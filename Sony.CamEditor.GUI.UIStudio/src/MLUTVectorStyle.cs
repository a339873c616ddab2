/*
 * Draw states of the MLUT view. Several members share a value with another member.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum MLUTVectorStyle
    {
		ForFxCop = 0,
        VECTOREMPTY	 		=	11111,
        VECTORMLUTCDLOFF	= 11121,
        VECTORMLUTCDLON		=	11131 ,
        VECTORMLUTSUBCDLEDIT	=	11141,
        VECTORMLUTGROUPSELECTED	=	11151,
        VECTORMLUTQUANTELSELECTED	=	11161	,
        /// <summary>
        /// STYLE_MODEL11, 21, 41 and 51 share the values of CDL-off, CDL-on, sub-CDL-edit and
        /// VECTORMLUTQUANTELSELECTED. The group-selected value, 11151, has no alias. ToString on a
        /// shared value may return either name.
        /// </summary>
        STYLE_MODEL11 = 11121,
        STYLE_MODEL21 = 11131,
        STYLE_MODEL41 = 11141,
        STYLE_MODEL51 = 11161,
        /// <summary>
        /// MLUT draw-zone states the stand-in engine never reports (MLUTEditor, MLUTEditorX, MLutFiler callers).
        /// </summary>
        VectorStyle_ASCInvalid = 11171,
        VectorStyle_ASCModTypeModified = 11181,
        VectorStyle_ASCCameraGammaModified = 11191,
        VectorStyle_ASCTypeAndGammaModified = 11201,
        VECTOR_USER_GROUP = 11211,
        SMT_NormalDelete = 11221,
        SMT_MSDelete = 11231,
        SMT_RGBDelta = 11241,
        SMT_TransitLowLumi = 11251,
    }
 }
