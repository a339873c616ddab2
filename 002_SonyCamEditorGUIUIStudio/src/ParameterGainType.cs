namespace Sony.CamEditor.GUI.UIStudio
{
    /// <summary>
    /// Powers of two, so several gains could be combined as flags. 0 is ForFoxCop, not a gain.
    /// </summary>
    public enum ParameterGainType
    {
        ForFoxCop = 0,
        DB_0 = 1,
        DB_6 = 2,
        DB_12 = 4,
        DB_18 = 8,
    }

}
