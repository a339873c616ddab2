/*
 * Zero-based adjust-point indexes: the nine custom points take 0–8 and the five parameter points
 * take 9–13, in declaration order.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum CvpAdjustPointIndex
    {
        CustomMinusMin,
        CustomMinusLeft,
        CustomMinusMiddle,
        CustomMinusRight,
        CustomPositiveMin,
        CustomPositiveLeft,
        CustomPositiveMiddle,
        CustomPositiveRight,
        CusotmPositiveMax,
        ParameterBlack,
        ParameterDRange,
        ParameterGray18,
        ParameterWhiteLimit,
        ParameterInitialGain,
    }
}
