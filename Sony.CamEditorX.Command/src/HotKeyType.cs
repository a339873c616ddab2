/*
 * Each nonzero value is passed to user32 as a hotkey id, so the values must stay unique; None is
 * zero.
 */
namespace Sony.CamEditorX.Command
{

	public enum HotKeyType
	{
		None = 0,
		CTRL_O = 0x64,
		CTRL_S = 0x65,
		CTRL_N = 0x66,
		CTRL_Z = 0x67,
		CTRL_Y = 0x68,
		CTRL_X = 0x69,
		CTRL_P = 0x6a,
		CTRL_In = 0x6b,
		CTRL_Out = 0x6c,
		NONE_F5 = 0x6d,
		ALT_F4 = 0x6e,
		ALT_W = 0x6f,
		CTRL_SIn = 0x70,
		CTRL_SOut = 0x71,
		None_S = 0x72,
		None_L = 0x73,
		None_O = 0x74,
		None_A = 0x75,
		None_T = 0x76,
		None_D = 0x77,
	}
}
