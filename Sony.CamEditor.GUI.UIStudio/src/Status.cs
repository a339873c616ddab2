namespace Sony.CamEditor.GUI.UIStudio
{
	/// <summary>
	/// Summary description for Status.
	/// </summary>
	public enum Status
	{
		/// <summary>
		/// Represents plot in both X and Y linear coordinates.
		/// </summary>
		Normal,

		/// <summary>
		/// Represents in X log, Y linear scale
		/// </summary>
		LogX,

		/// <summary>
		/// Represents X linear Y log scales.
		/// </summary>
		LogY,

		/// <summary>
		/// Represents logarithmic scale for the plot in both dimensions.
		/// </summary>
		Log,
		/// <summary>
		/// Other scale states of the curve graph.
		/// </summary>
		acHigh = 4,
		acMiddle = 5,
		acLow = 6,
		ParametricCurve = 7,
	}
}
