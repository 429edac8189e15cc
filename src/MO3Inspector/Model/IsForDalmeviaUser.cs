namespace MO3Inspector.Model
{
    /// <summary>
    /// Values of the threshold ini's IsForDALMEVIAUser; 1 is the DALMEVIA user mode.
    /// </summary>
    public enum IsForDalmeviaUser
    {
        ISMEDITUSER = 0
    }
}
