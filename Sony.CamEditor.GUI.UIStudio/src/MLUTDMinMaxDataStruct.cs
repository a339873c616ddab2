/*
 * Holds the min and max ends, each with x, y and reflect as doubles and a code as int, plus an int
 * bit depth.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public struct MLUTDMinMaxDataStruct
    {            
        public double MinXvalue;
        public double MinYvalue;
        public double MinReflect;
        public int Mincode;
        public double MaxXvalue;
        public double MaxYvalue;
        public double MaxReflect;
        public int Maxcode;
        public int BitDepth;
    }
}
