namespace Sony.CamEditor.GUI.UIStudio
{
    /// <summary>
    /// Unknown is -1, so a default value of 0 is ForFoxCop, not unknown.
    /// </summary>
    public enum LutState
    {
        ForFoxCop = 0,
        LUTSTATEUNKNOWN = -1,
        LUTSTATERED = 10290,
        LUTSTATEGREEN = 10300,
        LUTSTATEBLUE = 10310,
    }
}
