/// <summary>
/// Declares log display, filtering by flow state, and the searched flow-state value.
/// </summary>
public interface DisplayLogsInterface
{
    void DisplayLogs();

    string SearchedFlowState
    {
        get;
        set;
    }

    void FilteringByFlowState();

}
