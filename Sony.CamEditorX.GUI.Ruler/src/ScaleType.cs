namespace Sony.CamEditorX.GUI.Ruler
{
    public enum ScaleType
    {
        /// <summary>
        /// A long tick with a numeric label.
        /// </summary>
        LoneScale,		//画线的比较长
        MiddleScale,	//画线的中等长
        ShortScale		//画线的比较短
    }
}
