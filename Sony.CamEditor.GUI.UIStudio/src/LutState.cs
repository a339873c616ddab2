namespace Sony.CamEditor.GUI.UIStudio
{
    /// <summary>
    /// Unknown is -1, so a default value of 0 is ForFxCop, not unknown.
    /// </summary>
    public enum LutState
    {
        ForFxCop = 0,
        LUTSTATEUNKNOWN = -1,
        LUTSTATERED = 10290,
        LUTSTATEGREEN = 10300,
        LUTSTATEBLUE = 10310,
    }
}
