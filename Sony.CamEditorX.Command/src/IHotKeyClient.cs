/*
 * Callback for a handled hotkey; callers that link to it need unrestricted environment permission.
 */
namespace Sony.CamEditorX.Command
{
	using System.Security.Permissions;

	public interface IHotKeyClient
	{
		[EnvironmentPermissionAttribute( SecurityAction.LinkDemand, Unrestricted = true )]
		void ProcessHotKey( HotKeyType hotKey );
	}
}
