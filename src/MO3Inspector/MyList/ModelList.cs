using System.Collections.Generic;

namespace MO3Inspector.MyList
{
    /// <summary>
    /// One model of the model ini: its name and its inspection items in order.
    /// </summary>
    public class ModelList
    {
        public string ModelName { get; set; }
        public List<string> InspectionList { get; set; }
    }
}
