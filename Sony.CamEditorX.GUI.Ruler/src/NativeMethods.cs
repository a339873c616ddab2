/*
 * Binds one native DLL routine, called before drawing each long tick.
 */
using System.Runtime.InteropServices;

namespace Sony.CamEditorX.GUI.Ruler
{
	internal class NativeMethods
	{
		[DllImport("CvpFileEditor_CM.dll", EntryPoint="CVPControlfp")]
		public static extern int CVPControlfp(int controlword, int mask);
	}
}
