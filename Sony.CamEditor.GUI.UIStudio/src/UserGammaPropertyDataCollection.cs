/*
 * Holds one user gamma set's name, version, two comments, update text and ID.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
	public struct UserGammaPropertyDataCollection
	{
		public string UserGammaName;
        
		public int UserGammaVersion;

		public string UserGammaComment1;

		public string UserGammaComment2;
		
		public string UserGammaUpdate;
		
		public int UserGammaID;
	}
}
