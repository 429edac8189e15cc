/*
 * Holds one inspection outcome as five public string fields (name, sensor, threshold, measured
 * value and result), all set by the constructor and left open to change afterwards.
 */
namespace Inspector.Module
{
    public class InspResult
    {
        public string Name;
        public string Sensor;
        public string Threshold;
        public string Value;
        public string Result;
        
        public InspResult(string Name, string Sensor, string Threshold, string Value, string Result)
        {
            this.Name = Name;
            this.Sensor = Sensor;
            this.Threshold = Threshold;
            this.Value = Value;
            this.Result = Result;
        }
    }

}
