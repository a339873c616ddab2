/*
 * Keeps a native Cfe pointer together with two cached collections, the group table and the
 * selected item list, and forwards list edits and clicks to CfeWrapper. InitialSelectedGammaData
 * and LoadSelectedMLUTSList refill the caches from the wrapper. Delete and the move methods change
 * only the native side, so the cached item list stays as it was until it is loaded again. Click
 * reads a name from the cached list and passes it to the wrapper and to
 * SetSelectedMonitorLUTEvent.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using CppWrapper = Sony.CamEditor.CppWrapper;

namespace Sony.CamEditorX.GUI.MLutFiler
{
	/// <summary>
	/// 特性制御クラス
	/// </summary>
	public class SelectedMLUTControl
	{
		/// <summary>
		/// A public delegate field rather than an event, so any caller can assign or invoke it;
		/// assigning replaces earlier handlers.
		/// </summary>
		public SetSelectedMonitorLUTEventHandler SetSelectedMonitorLUTEvent;
		private IntPtr                  m_CfeIntPtr                 = IntPtr.Zero;								// Cfeポインタ
		private ArrayList               m_SelectedMLUTItems	        = new ArrayList();							// 特性一覧
		private Hashtable               m_MLUTGroups		        = new Hashtable();							// 特性名称
		// Cfeポインタ
		public IntPtr								Cfe
		{
			get
			{
				return m_CfeIntPtr;
			}
			set
			{
				m_CfeIntPtr			= value;
			}
		}
		// 特性一覧
		public ArrayList							SelectedMLUTItems
		{
			get
			{
				return m_SelectedMLUTItems;
			}
		}
		// 特性名称
		public Hashtable							MLUTGroups
		{
			get
			{
				return m_MLUTGroups;
			}
		}

		//　初期化処理
		public void InitialSelectedGammaData()
		{
			m_SelectedMLUTItems.Clear();
			// Without a pointer, the old group table is kept and only the item list is cleared.
			if(IntPtr.Zero != m_CfeIntPtr)
			{
				// m_MLUTGroupsデータを取得(初期化)
				m_MLUTGroups	= CppWrapper.CfeWrapper.GetAllUserMLUTName_Method( m_CfeIntPtr );
			}
		}

		// 特性データを読み込む
		public void LoadSelectedMLUTSList(string mllutGroupName)
		{
			if(!string.IsNullOrEmpty(mllutGroupName))
			{
                // The wrapper's list replaces the field, so references taken earlier from
                // SelectedMLUTItems keep the old list; the empty-name branch clears the current
                // list in place instead.
                m_SelectedMLUTItems = CppWrapper.CfeWrapper.GetSelectedMLUTNameInUserMLUT_Method(Cfe, mllutGroupName);
			}
			else
			{	
				m_SelectedMLUTItems.Clear();
			}
		}

		// 特性の削除
		public void Delete(string name,int index)
		{
			// An index of -1 or a null name skips the native call.
			if(-1 != index)
            {
                if (null != name)
                {
                    CppWrapper.CfeWrapper.DeleteSelectedMLUTByIndex_Method(m_CfeIntPtr, name, index);
                }
            }
		}

		// 「上へ」
		public void MoveUpLocation(string usermlutName,int selectIndex)
		{
			if(-1 != selectIndex)//选中的结果表不是‘NONE’
            {
                if (null != usermlutName)
                {
                    CppWrapper.CfeWrapper.MoveUpSelectedMLUT_Method(m_CfeIntPtr, usermlutName, selectIndex);
                }
            }
		}

		// 「下へ」
		public void MoveDownLocation(string usermlutName,int selectIndex)
		{
			if(-1 != selectIndex)//选中的结果表不是‘NONE’
            {
                if (null != usermlutName)
                {
                    CppWrapper.CfeWrapper.MoveDownSelectedMLUT_Method(m_CfeIntPtr, usermlutName, selectIndex);
                }
            }
		}

		// 特性一覧リストのクリック
		public void Click(string groupName, int selectedGammaIndex)
		{			
			try
			{
				if(m_SelectedMLUTItems.Count > 0)
				{
					// Any exception here, such as an index outside the cached list, is caught and
					// dropped, so that click does nothing. The event fires only for a non-empty
					// name with a handler attached.
					string				name			= (string)m_SelectedMLUTItems[selectedGammaIndex];
					CppWrapper.CfeWrapper.MLUTListMLUTClick_Method( m_CfeIntPtr , name );
					if(name.Length > 0 && SetSelectedMonitorLUTEvent != null)
					{
						SetSelectedMonitorLUTEvent(name);
					}
				}
			}
            catch (Exception ex1)
            {
                ex1.ToString();
            }
		}

		// 選択された階調矢印上
		public void DirectionKeyUp(string groupName)
		{

		}

		// 選択された階調矢印下
		public void DirectionKeyDown(string groupName)
		{
			
		}
	}
}
