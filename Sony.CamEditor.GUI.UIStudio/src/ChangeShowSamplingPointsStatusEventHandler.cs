namespace Sony.CamEditor.GUI.UIStudio
{
	/// <summary>
	/// Summary description for ChangeShowSamplingPointsStatus.
	/// </summary>
	public delegate void ChangeShowSamplingPointsStatusEventHandler(bool validFlag, bool isChecked);
}
