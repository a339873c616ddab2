/*
 * Holds one user MLUT's ID, name, two comments and update text.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
	public struct UserMLUTPropertyDataCollection
	{
		public int UserMLutID;
		
		public string UserMLutName;

		public string Comment1;

		public string Comment2;
		
		public string UserMLutUpdate;
		
	}
}
