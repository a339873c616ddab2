using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;

namespace Sony.CamEditor.GUI.CamEditorX
{
	/// <summary>
	/// CamEditor Installer service.
	/// </summary>
	[RunInstaller(true)]
    [System.Runtime.InteropServices.ComVisible(false)]
	public class CamEditorInstaller : System.Configuration.Install.Installer
	{
		private System.ComponentModel.Container components;

		/// <summary>
		/// Instantiates a CamEditorInstaller instance.
		/// </summary>
		public CamEditorInstaller()
		{
			// This call is required by the Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Dispose method.Cleans up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// base.Dispose runs in the finally block, so it still runs if disposing the components
			// throws.
			try
			{
				if( disposing )
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose( disposing );
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Initializes CamEditorInstaller Instance.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion
	
		/// <summary>
		/// OnBeforeInstall method.
		/// </summary>
		/// <param name="savedState">savedState info which stores the CamEditor informations.</param>
		protected override void OnBeforeInstall(IDictionary savedState)
		{
			// Only forwards to the base class; no extra state is saved before installation.
			base.OnBeforeInstall(savedState);
		}
	}
}
