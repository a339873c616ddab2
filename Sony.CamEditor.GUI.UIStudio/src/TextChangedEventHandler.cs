namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for TextChangedEventHandler.
	/// </summary>
	public delegate void TextChangedEventHandler(string fileName, bool isCurve);
}
