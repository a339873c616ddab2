namespace SpecialBox
{
    /// <summary>
    /// The delegate on timed event call back.
    /// </summary>
    /// <param name="source">the object interface parameter</param>
    /// <param name="e">the ElapsedEventArgs parameter</param>
    delegate void OnTimedEventCallBack(object source, System.Timers.ElapsedEventArgs e);
}
