/*
 * Holds the settings for a defect check: edge margins to skip on each side, a low and high offset
 * range, a low and high gain range, and a color option; the constructor copies its arguments in
 * order.
 */
namespace ImageProcess
{
    /// <summary>
    /// Defect 검사 옵션.
    /// </summary>
    public class DEFECT_OPTION
    {
        //skip 범위 정의
        public int SkipTop;

        public int SkipBottom;
        public int SkipLeft;
        public int SkipRight;

        //검사범위 정의
        public double offsetLow;

        public double offsetHigh;

        //이미지 특성상 1이상 넘어갈 수 있음. gainHigh 필요.
        public double gainLow;

        public double gainHigh;
        public ColorOption IsBayer;

        /// <summary>
        /// The arguments follow the field order, so two same-typed values that are swapped still
        /// compile but silently change which margin or limit they set.
        /// </summary>
        public DEFECT_OPTION(int SkipTop, int SkipBottom, int SkipLeft, int SkipRight, double offsetLow, double offsetHigh, double gainLow, double gainHigh, ColorOption IsBayer)
        {
            this.SkipTop = SkipTop;
            this.SkipBottom = SkipBottom;
            this.SkipLeft = SkipLeft;
            this.SkipRight = SkipRight;
            this.offsetLow = offsetLow;
            this.offsetHigh = offsetHigh;
            this.gainLow = gainLow;
            this.gainHigh = gainHigh;
            this.IsBayer = IsBayer;
        }
    }
}
