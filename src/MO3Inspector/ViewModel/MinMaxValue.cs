/*
 * Holds four strings exactly as the constructor receives them: a minimum, a maximum, a value and
 * the Insp argument.
 */
namespace MO3Inspector.ViewModel
{
    public class MinMaxValue
    {
        public string m_Min;
        public string m_Max;
        public string m_Valule;
        public string m_Insp;

        public MinMaxValue(string Min, string Max, string Valule, string Insp)
        {
            m_Min = Min;
            m_Max = Max;
            m_Valule = Valule;
            m_Insp = Insp;
        }
    }
}
