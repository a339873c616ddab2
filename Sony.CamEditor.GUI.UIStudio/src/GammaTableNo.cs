/*
 * Table selector: None is 0; TableOne through TableFive are 1 to 5.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
	public enum GammaTableNo
	{
		None		= 0,
		TableOne	= 1,
		TableTwo	= 2,
		TableThree	= 3,
		TableFour	= 4,
		TableFive	= 5
	}
}
