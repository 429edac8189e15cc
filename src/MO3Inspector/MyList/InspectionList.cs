using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MO3Inspector.MyList
{
    /// <summary>
    /// One row of MainWindow's inspection list. Colours are brush names such as "White";
    /// MainViewModel changes them while the row is shown, so every change is notified.
    /// </summary>
    public class InspectionList : INotifyPropertyChanged
    {
        private string inspectionName;
        private string inspectionStatusBackground;
        private string inspectionResultBackground;
        private string inspectionResultStr;
        private string inspectionLogMsg;
        private double inspectionOpacity;

        public event PropertyChangedEventHandler PropertyChanged;

        public string InspectionName { get { return inspectionName; } set { inspectionName = value; OnPropertyChanged(); } }
        public string InspectionStatusBackground { get { return inspectionStatusBackground; } set { inspectionStatusBackground = value; OnPropertyChanged(); } }
        public string InspectionResultBackground { get { return inspectionResultBackground; } set { inspectionResultBackground = value; OnPropertyChanged(); } }
        public string InspectionResultStr { get { return inspectionResultStr; } set { inspectionResultStr = value; OnPropertyChanged(); } }
        public string InspectionLogMsg { get { return inspectionLogMsg; } set { inspectionLogMsg = value; OnPropertyChanged(); } }
        public double InspectionOpacity { get { return inspectionOpacity; } set { inspectionOpacity = value; OnPropertyChanged(); } }
        public bool Result { get; set; }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
