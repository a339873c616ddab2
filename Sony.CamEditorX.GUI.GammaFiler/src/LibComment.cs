/*
 * Holds a pair of comment strings as a value type; the constructor sets both public fields, which
 * stay writable.
 */
#region Using directives

using System.Windows.Forms;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;

#endregion /* using */

namespace Sony.CamEditorX.GUI.GammaFiler
{
	public struct LibComment
	{
		public LibComment(string comment1 , string comment2)
		{
			CommentOne = comment1;
			CommentTwo = comment2; 
		}
		public string CommentOne;
		public string CommentTwo;
	}
}
