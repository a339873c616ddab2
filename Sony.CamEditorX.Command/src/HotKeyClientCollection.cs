/*
 * Keeps hot key clients in an ordered list built on CollectionBase, which supplies the untyped
 * inner List along with Count, Clear and RemoveAt. Each method here passes its call straight to
 * that List, so callers get typed access to the clients.
 */
using System;
using System.Collections;

namespace Sony.CamEditorX.Command
{
    ///   
    ///     An IHotKeyClient Collection.
    ///   
    public class HotKeyClientCollection : CollectionBase
    {
        ///   
        ///     IHotKeyClient item indexer for this Collection.
        ///   
        public IHotKeyClient this[int index]
        {
            // The cast throws if the stored element is not an IHotKeyClient, and an index outside
            // 0 to Count-1 throws.
            get { return (IHotKeyClient)List[index]; }
        }

        #region Collection operations

        public int Add(IHotKeyClient value)
        {
            // Returns the new element's zero-based position, so the first Add on an empty
            // collection returns 0.
            return List.Add(value);
        }

        public void Remove(IHotKeyClient value)
        {
            // Only the first matching element is removed when duplicates exist.
            List.Remove(value);
        }

        public void CopyTo(IHotKeyClient[] array, int index)
        {
            // Copying starts at this index in the destination array, which needs room for Count
            // elements from there.
            List.CopyTo(array, index);
        }

        public void Insert(int index, HotKeyType value)
        {
            List.Insert(index, value);
        }

        public void Insert(int index, IHotKeyClient value)
        {
            List.Insert(index, value);
        }

        public bool Contains(HotKeyType value)
        {
            return List.Contains(value);
        }

        public bool Contains(IHotKeyClient value)
        {
            return List.Contains(value);
        }

        public int IndexOf(HotKeyType value)
        {
            return List.IndexOf(value);
        }

        public int IndexOf(IHotKeyClient value)
        {
            return List.IndexOf(value);
        }

        #endregion
    }
}
