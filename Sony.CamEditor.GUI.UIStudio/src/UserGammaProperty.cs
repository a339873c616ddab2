/*
 * User gamma property keys, numbered 1 apart from 30020 to 30030. Time, at 30030, is declared
 * last, after SelectedGammaItems.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum UserGammaProperty
    {
        ForFxCop = 0,
        UserGmmaID			=		30020,
        CFEName			=		30021,
        UserGammaName			=		30022,
        Comment1	=	30023,
        Comment2		=		30024,
        Date			=		30025,
        IsChanged	=	30026,
        IsCurrent		=		30027,
        CameraType	=	30028,
        SelectedGammaItems	=		30029,
        Time	=	30030,


    }
}
