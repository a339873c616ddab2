/*
 * R is −1 and G is 0, so default(ChannelType) is G_Channel.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum ChannelType
    {
        R_Channel = -1,
        G_Channel = 0,
        B_Channel = 1,
        M_Channel = 2,
    } 
}
