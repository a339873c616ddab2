/*
 * Table selections step by 10 from 10260; the zero value names no table.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum TableSelType
    {
		ForFxCop = 0,
        Table0	=	10260,
        Table1	=	10270,
        Table2	=	10280,
    } 
}
