
/*
 * Pairs an adjust point array with a count; a new instance holds zero and no array.
 */
namespace Sony.CamEditor.CppWrapper
{  
    public class AdjustPointCollection
        {
            public int size;
            public AdjustPointStruct[] adjustPoints;
            public AdjustPointCollection()
            {
                size = 0;
                adjustPoints = null;
            }
        }
}
