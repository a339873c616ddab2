#region Using directives

using System;
using System.Collections;
using Sony.CamEditor.CppWrapper;
using System.Windows.Forms;

#endregion /* using */

namespace Sony.CamEditorX.GUI.GammaFiler
{
	/// <summary>
	/// Caches, for each user gamma name, the list of selected gamma names read through the Cfe
	/// handle. Edits and clicks are forwarded to CfeWrapper.
	/// </summary>
	public class SelectedGammaControl
	{
		#region members
		private IntPtr m_CfeIntPtr = IntPtr.Zero;
		private Hashtable m_SelectedGammaItem = new Hashtable();
		#endregion
		#region properities
		public IntPtr Cfe
		{
			get { return m_CfeIntPtr; }
		    set { m_CfeIntPtr = value; }
		}

		public Hashtable SelectedGammaItem
		{
			get { return m_SelectedGammaItem; }
		}
		#endregion 

		/// <summary>
		/// Initial the selected gamma data.
		/// </summary>
		public void  InitialSelectedGammaData()
		{
			// The cache is cleared first, so a zero Cfe handle leaves it empty. Hashtable.Add
			// throws if two user gamma names are equal.
			m_SelectedGammaItem.Clear();
			if(IntPtr.Zero != m_CfeIntPtr)
			{
				Hashtable allUserGammaName = CfeWrapper.GetAllUserGammaName_Method(m_CfeIntPtr);
 
				foreach(string userGammaName in allUserGammaName.Values)
				{
					ArrayList selectedGammaItem = CfeWrapper.GetSelectedGammaNameInUserGamma_Method(m_CfeIntPtr,userGammaName);
					m_SelectedGammaItem.Add(userGammaName,selectedGammaItem);
				}				
			}
		}

		/// <summary>
		/// Deleet the selected item.
		/// </summary>
		/// <param name="name"> the user gamma name </param>
		/// <param name="index"> the index of selected item</param>
		public void Delete(string name,int index)
		{
			// Only an index of exactly -1 is treated as no selection. This changes the native data
			// only; m_SelectedGammaItem is not refreshed here.
			if((-1!=index)&&(name !=null))
			{
				CfeWrapper.DeleteSelectedGammaByIndex_Method(this.m_CfeIntPtr,name,index);
			}
		}

		/// <summary>
		/// MoveUp operation.
		/// </summary>
		/// <param name="userGammaName"> the user gamma name</param>
		/// <param name="selectIndex"> the index of selected item</param>
		public void MoveUpLocation(string userGammaName,int selectIndex)
		{
			if((-1!=selectIndex)&&(userGammaName !=null))
			{
				CfeWrapper.MoveUpSelectedGamma_Method(this.m_CfeIntPtr,userGammaName,selectIndex);
			}
		}

		/// <summary>
		/// MoveDown operation.
		/// </summary>
		/// <param name="userGammaName"> the user gamma name</param>
		/// <param name="selectIndex"> the index of selected item</param>
		public void MoveDownLocation(string userGammaName,int selectIndex)
		{
			if((-1!=selectIndex)&&(userGammaName !=null))
			{
				CfeWrapper.MoveDownSelectedGamma_Method(this.m_CfeIntPtr,userGammaName,selectIndex);
			}
		}
		
		/// <summary>
		/// The left button of mouse clicked in , called when select item in listControl of selected gamma.
		/// </summary>
		/// <param name="groupName"> the name of user gamma </param>
		/// <param name="selectedGammaIndex">the index of selected item in listControl of selected gamma </param>
		public void Click(string groupName,int selectedGammaIndex)
		{
			// This lookup is outside the try, so a null groupName throws. An unknown name gives
			// null, and the resulting exception inside the try is caught and ignored, as is a bad
			// index.
			ArrayList allData = (ArrayList)(SelectedGammaItem[groupName]);

			try
			{	
				CfeWrapper.GDListGammaDataClick_Method(this.m_CfeIntPtr , (string)allData[selectedGammaIndex]);
			}
			catch(Exception e)
			{
				e.ToString();
			}
		}

		/// <summary>
		/// The left button of mouse double clicked in , called when select item in listControl of selected gamma.
		/// </summary>
		/// <param name="groupName"> the name of user gamma </param>
		/// <param name="selectedGammaIndex">the index of selected item in listControl of selected gamma </param>
		public void DoubleClick(string groupName,int selectedGammaIndex)
		{
			// A null groupName throws here, outside the try. Other failures below are swallowed.
			ArrayList allData = (ArrayList)(SelectedGammaItem[groupName]);
			
			try
			{
				CfeWrapper.GDListGammaDataDoubleClick_Method(this.m_CfeIntPtr , (string)allData[selectedGammaIndex]);
			}
			catch(Exception e)
			{
				e.ToString();
			}
		}

		/// <summary>
		/// Direction key up be pressed.
		/// </summary>
		/// <param name="groupName">the name of user gamma </param>
		public void DirectionKeyUp(string groupName)
		{

		}

		/// <summary>
		/// Direction key down be pressed.
		/// </summary>
		/// <param name="groupName">the name of user gamma </param>
		public void DirectionKeyDown(string groupName)
		{

		}
	}
}
