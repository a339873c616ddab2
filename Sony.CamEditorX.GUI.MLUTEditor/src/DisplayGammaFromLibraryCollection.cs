namespace Sony.CamEditorX.GUI.MLUTEditor
{
    /// <summary>
    /// structure of Display Gamma from library collection
    /// </summary>
    public struct DisplayGammaFromLibraryCollection
    {
        /// <summary>
        /// Display Gamma name
        /// </summary>
        public string DisplayGammaName;

        /// <summary>
        /// library name
        /// </summary>
        public string LibraryName;

        /// <summary>
        /// sgl file path
        /// </summary>
        public string FilePath;
    }
}
