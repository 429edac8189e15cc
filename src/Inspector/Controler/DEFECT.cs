/*
 * Holds one point as two public float coordinates, x and y.
 */
namespace Inspector.Controler {
    public class DEFECT 
    {
        public float x;
        public float y;
        public DEFECT(float x,float y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
