/*
 * Adjust-point styles: a none value, the custom and parameter points, then point kinds of other
 * curve types. Every value steps by 10 from 10020, so each one is distinct.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum CvpAdjustPointStyleType
    {
		ForFxCop				=0,
        ADJUSTPOINTNONE			=10020,
        /// <summary>
        /// From CUSTOM_MINUSMIN to PARAMETER_INITIALGAIN, each value is 10030 + 10 × its
        /// CvpAdjustPointIndex value. For example, ParameterGray18 (index 11) gives 10140, which is
        /// PARAMETER_GRAY18.
        /// </summary>
        CUSTOM_MINUSMIN	=	10030,
        /// <summary>
        /// DrawingAdjustPointKindType uses the same numbers with left and right reversed. Casting
        /// 10040 from this type to that one turns CUSTOM_MINUSLEFT into Custom_MinusRight.
        /// </summary>
        CUSTOM_MINUSLEFT	=	10040,
        CUSTOM_MINUSMIDDLE	=	10050,
        CUSTOM_MINUSRIGHT	=	10060,
        CUSTOM_POSITIVEMIN	=	10070,
        CUSTOM_POSITIVELEFT	=	10080,
        CUSTOM_POSITIVEMIDDLE	=	10090,
        CUSTOM_POSITIVERIGHT	=	10100,
        CUSTOM_POSITIVEMAX	=	10110,
        PARAMETER_BLACK	=	10120,
        PARAMETER_DRANGE	=	10130,
        PARAMETER_GRAY18	=	10140,
        PARAMETER_WHITELIMIT	=	10150,
        PARAMETER_INITIALGAIN	=	10160,
        /// <summary>
        /// Point kinds of other curve types (camera knee, black gamma, nodes, ...); the engine reports only
        /// KNEE_POINT, the knee of parameter curves.
        /// </summary>
        CVP_ADJUST_POINT_BIAS = 10170,
        CVP_ADJUST_POINT_LOG_RANGE = 10180,
        acCvpAdjustPointStyle5BlkGmL = 10190,
        acCvpAdjustPointStyle6BlkGmS = 10200,
        acCvpAdjustPointStyle7BlkOfsL = 10210,
        acCvpAdjustPointStyle8BlkOfsS = 10220,
        acCvpAdjustPointStyle9BlkSlpRatio = 10230,
        acCvpAdjustPointStyle10WhtGmStL = 10240,
        acCvpAdjustPointStyle11WhtGmStS = 10250,
        acCvpAdjustPointStyle13Cpt = 10260,
        acCvpAdjustPointStyle14KneePoint = 10270,
        acCvpAdjustPointStyle15KneeSlope = 10280,
        acCvpAdjustPointStyle16CameraKnee = 10290,
        MOVEMAXPOINT = 10300,
        ENDPOINT = 10310,
        POINT1 = 10320,
        POINT2 = 10330,
        POINT3 = 10340,
        STARTPOINT = 10350,
        BLACKGAMMABREAKPOINT_XBASED_POINT = 10360,
        BLACKGAMMALEVELLIMMIT_POINT = 10370,
        KNEE_POINT = 10380,
        SKINDTLDT_POINT = 10390,
        SOFTCLIP_POINT = 10400,
        BackWard = 10410,
        Black = 10420,
        BlackClip = 10430,
        Center = 10440,
        EndPoint = 10450,
        Forward = 10460,
        Node1 = 10470,
        Node2 = 10480,
        Node3 = 10490,
        Node4 = 10500,
        White = 10510,
    }
}
