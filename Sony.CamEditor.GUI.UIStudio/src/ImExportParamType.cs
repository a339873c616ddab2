/*
 * Import and export parameter keys, numbered 1 apart from 30040 to 30051, beginning with the map,
 * white and black settings.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum ImExportParamType
    {
        ForFxCop = 0,
        XMAP	=		30040,
        YMAP	=		30041 ,
        WHITEX	=		30042 ,
        WHITEY	=		30043 ,
        BLACKX	=		30044 ,
        BLACKY	=	30045,
        FILENO	=		30046,
        HEADERENABLE	=		30047,
        CRYPTENABLE	=		30048,
        MAPIMEXPORT	=		30049 ,
        CODEIMEXPORT	=	30050 ,
        MAXPOINT	=	30051,
    }
}
