/*
 * Holds the LUT import form settings: mapping as text, and the white, black and map values as
 * integers.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public struct CfeLutImportFormState
    {

        public string MappingIMP;

        public int WhiteXIMP;

        public int BlackXIMP;

        public int WhiteYIMP;

        public int BlackYIMP;

        public int XMapIMP;

        public int YMapIMP;

    }
}
