namespace Sony.CamEditorX.GUI.SendPanel
{
    /// <summary>
    /// Marshals SetButtonStatus of the send and select panels onto the UI thread.
    /// </summary>
    /// <param name="status">true when the camera can be reached</param>
    public delegate void SetButtonStatusCallBack(bool status);
}
