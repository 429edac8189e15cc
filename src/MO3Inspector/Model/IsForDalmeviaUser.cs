namespace MO3Inspector.Model
{
    /// <summary>
    /// Values of the threshold ini's IsForDALMEVIAUser. ISMEDITUSER (1) writes no serial and stores
    /// no row, so the result popup skips the label check; in mode 0 the check runs.
    /// </summary>
    public enum IsForDalmeviaUser
    {
        ISMEDITUSER = 1
    }
}
