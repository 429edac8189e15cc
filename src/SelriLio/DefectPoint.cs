using System;

namespace SelriLio
{
    /// <summary>
    /// Defect integer point structure.
    /// </summary>
    public class DefectPoint
    {
        public int x { get; set; }
        public int y { get; set; }

        public DefectPoint(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// Two points are equal when both coordinates match; null or another type is not equal.
        /// </summary>
        public override Boolean Equals(Object obj) => obj is DefectPoint point && this.x == point.x && this.y == point.y;

        public override int GetHashCode()
        {
            var hashCode1 = x.GetHashCode();
            var hashCode2 = y.GetHashCode();

            // XOR gives (3,5) and (5,3) the same hash. Equal points always share one.
            return hashCode1 ^ hashCode2;
        }
    }
}
