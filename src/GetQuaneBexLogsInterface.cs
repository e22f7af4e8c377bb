/*
 * Declares one method that takes a GetQuaneBexLogs and returns one, named for default values.
 */
using LanleZo.ExperienceSamplingMethod;
public interface GetQuaneBexLogsInterface 
{
    GetQuaneBexLogs GetDefaultLogsValues (
        GetQuaneBexLogs getQuaneBexLogs
    );
}
