namespace MO3Inspector.MyList
{
    /// <summary>
    /// One row of MainWindow's inspection list. Colours are brush names such as "White".
    /// </summary>
    public class InspectionList
    {
        public string InspectionName { get; set; }
        public string InspectionStatusBackground { get; set; }
        public string InspectionResultBackground { get; set; }
        public string InspectionResultStr { get; set; }
        public string InspectionLogMsg { get; set; }
        public double InspectionOpacity { get; set; }
        public bool Result { get; set; }
    }
}
