/*
 * Modifier flags matching the user32 MOD_ values, combined with bitwise OR.
 */
namespace Sony.CamEditorX.Command
{
	using System;

	[Flags]
	public enum SpecialKey
	{
		None = 0x0,
		MOD_ALT = 0x1,
		MOD_CONTROL = 0x2,
		MOD_SHIFT = 0x4,
		MOD_WINDOWS = 0x8,
	}
}
