namespace ACTS.ViewModel
{
    /// <summary>
    /// Progress and outcome of a consistency test, shown by the status converters.
    /// </summary>
    public enum Status
    {
        NotStarted,
        Analysing,
        Success,
        Failed
    }
}
