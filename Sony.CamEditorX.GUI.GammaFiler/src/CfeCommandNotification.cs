namespace Sony.CamEditorX.GUI.GammaFiler
{
    /// <summary>
    /// Keys of the engine's change notifications about gamma data (int keys of the changed-items
    /// table, the engine's broadcast codes); the value is a curve id, 0 for all curves.
    /// GammaDataListView checks them in the order below and the last one present decides.
    /// </summary>
    public static class CfeCommandNotification
    {
        /// <summary>
        /// A curve's properties changed, or curves were added (value 0) (CurveProperty)
        /// </summary>
        public const int GRAPHPANELTRUESIZECURVEADDED = 11110;
        /// <summary>
        /// A curve's data changed or it was added (CurvePoint, value = curve id)
        /// </summary>
        public const int GRAPHPANELUPDATEGAMMADATA = 11130;
        /// <summary>
        /// A parameter curve's parameters changed (ParameterProperty)
        /// </summary>
        public const int GRAPHPANELUPDATEGAMMADATAPARA = 11160;
        /// <summary>
        /// The curves on the graph changed (CurvePresentProperty): every curve on the graph is refreshed
        /// </summary>
        public const int GAMMAUIPANELFOCUSCURVECHANGED = 11120;
        /// <summary>
        /// The number of curves changed: every curve on the graph is refreshed
        /// </summary>
        public const int GAMMADATALISTNUMCHANGED = 11171;
    }
}
