/*
 * Holds the LUT export form settings: bit depth and mapping as text, and the white, black and map
 * values as integers.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public struct CfeLutExportFormState
    {

        public string BitDepth;

        public string MappingEXP;

        public int WhiteXEXP;

        public int BlackXEXP;

        public int WhiteYEXP;

        public int BlackYEXP;

        public int XMapEXP;

        public int YMapEXP;

    }
}
