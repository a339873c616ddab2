namespace Sony.CamEditor.GUI.UIStudio
{
    /// <summary>
    /// Powers of two, so several gains could be combined as flags. 0 is ForFxCop, not a gain.
    /// </summary>
    public enum ParameterGainType
    {
        ForFxCop = 0,
        DB_0 = 1,
        DB_6 = 2,
        DB_12 = 4,
        DB_18 = 8,
        /// <summary>
        /// Linear gain factors x0.25, x0.5 and x6.85 of the parameter panel; the engine accepts none of them.
        /// </summary>
        CVPF_PARAM_INTIAL_GAIN_0_25 = 16,
        CVPF_PARAM_INTIAL_GAIN_0_5 = 32,
        CVPF_PARAM_INTIAL_GAIN_6_85 = 64,
    }

}
