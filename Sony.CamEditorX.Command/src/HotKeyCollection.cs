/*
 * Keeps a typed list of HotKeyType values on top of CollectionBase, casting each stored object
 * back on read; Add skips values that are already in the list.
 */
namespace Sony.CamEditorX.Command
{
	using System;
	using System.Collections;

	public class HotKeyCollection : System.Collections.CollectionBase
	{
		public HotKeyType this[int index]
		{
			get { return (HotKeyType)List[index]; }
		}

		public int Add( HotKeyType value )
		{
			if(List.Contains( value ))
			{
				// A duplicate is not stored, and -1 tells the caller it was already in the list.
				return -1;
			}
			return List.Add(value);
		}

		public void Remove( HotKeyType value )
		{
			List.Remove( value );
		}

		public bool Contains( HotKeyType value )
		{
			return List.Contains( value );
		}

		public void CopyTo( HotKeyType[] array, int index )
		{
			List.CopyTo( array, index );
		}

		public void Insert( int index, HotKeyType value )
		{
			List.Insert( index, value );
		}

		public int IndexOf( HotKeyType value )
		{
			return List.IndexOf( value );
		}
	}
}
