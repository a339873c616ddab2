using System;
using System.Drawing;

namespace Sony.CamEditorX.GUI.GammaEditor
{
    #region public delegates

    /// <summary>
    /// 曲線のスタイル
    /// </summary>
    public enum CurveStyle
    {
        /// <summary>
        /// SonyCurve
        /// </summary>
        SonyTone,
        /// <summary>
        /// Curve styles other than SonyTone; the shown code does not tie any of them to a
        /// particular table layout.
        /// </summary>
        Gamma,
        RGB,
        Parameter
    }

    /// <summary>
    /// 曲線のタイプ
    /// </summary>
    public enum CurrentCurveType
    {
        /// <summary>
        /// Curve Don't Exist, So No Curve Type, But Is Editing Gamma
        /// </summary>
        NoCurve,
        /// <summary>
        /// 負点ガンマであるかどうか
        /// </summary>
        MinusCurve,
        /// <summary>
        /// 負点ガンマでないかどうか
        /// </summary>
        PositiveCurve
    }

    /// <summary>
    /// Delegate: 曲線の状態を通知する
    /// </summary>
    /// <param name="sender">送信元</param>
    /// <param name="state">曲線の状態</param>
    public delegate void HideNotifyMarkEventHandler(object sender, Sony.CamEditor.GUI.UIStudio.CurveValideState state);

    /// <summary>
    /// 曲線データをセットした結果
    /// </summary>
    public enum SetGamTableResult
    {
        /// <summary>
        /// Outcome of loading a gamma table; only these two values exist, so callers test for
        /// SUCCEED or FAILURE.
        /// </summary>
        SUCCEED,
        FAILURE
    }

    /// <summary>
    /// Delegate: PointXYを更新する
    /// </summary>
    public delegate void UpdatePointXYTextBoxEventHandler();
    

    /// <summary>
    /// True asks the listener to hold back flicker while the curve is being changed; false releases
    /// it.
    /// </summary>
    public delegate void HoldGDListFlickerEventHandler(bool holdFlicker);

    /// <summary>
    /// Reports the dynamic-range point as a screen position and its value; isVisible false tells
    /// the listener to hide the point.
    /// </summary>
    public delegate void NotifyDRangePointStateEventHandler(PointF dRangeScrPos, float dRangeValue, bool isVisible);

    /// <summary>
    /// 編集エリアの描画フラグ
    /// </summary>
    public enum DrawZoneState
    {
        /// <summary>
        /// Not Data to Draw, So Should only Draw Gird
        /// </summary>
        Empty,
        /// <summary>
        /// Data to Refence(A Preset Curve, Using Preview Mode)
        /// </summary>
        Preview,
        /// <summary>
        /// Data to Edit OR FULLPREVIEW Checked
        /// </summary>
        Edit,
        /// <summary>
        /// Use AGUIMode
        /// </summary>
        UserGammaPreview
    }
    #endregion
}
