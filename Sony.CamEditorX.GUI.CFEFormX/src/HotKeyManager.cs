using Sony.CamEditorX.Command;
using System.Security.Permissions;

namespace Sony.CamEditorX.GUI.CFEFormX
{
    /// <summary>
    /// <c>HotKeyManager</c> class is to maintain and dispatch
    /// hot key message.
    /// </summary>
    class HotKeyManager
    {
        /// <summary>
        /// The hot key client collection.
        /// </summary>
        HotKeyClientCollection _collection;

        /// <summary>
        /// Default constructor.
        /// </summary>
        private  HotKeyManager()
        {
            // The collection is created here so every public constructor chaining to this one
            // starts with an empty set.
            this._collection = new HotKeyClientCollection();
        }

        /// <summary>
        /// Constructed with the <paramref name="hotKeyClient"/> as the
        /// parameter.
        /// </summary>
        /// <param name="hotKeyClient">The hot key client.</param>
        internal  HotKeyManager(params IHotKeyClient [] hotKeyClient):this()
        {
            // Clients are kept in argument order, and Dispatch calls them in that order.
            foreach (IHotKeyClient i in hotKeyClient)
            {
                this._collection.Add(i);
            }
        }

        /// <summary>
        /// Dispatch the <paramref name="hotKey"/> to all the hot key client.
        /// </summary>
        /// <param name="hotKey">The hot key message.</param>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        internal void Dispatch(HotKeyType hotKey)
        {
            // Each client gets every hot key; an exception from one stops delivery to the rest.
            foreach (IHotKeyClient hk in this._collection)
            {
                hk.ProcessHotKey(hotKey);
            }
        }
    }
}
