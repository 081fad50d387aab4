/*
 * Five log entry kinds, implicitly numbered 0 (Error) to 4 (FailureAudit).
 */
namespace LanveDor
{
    public enum DpEventLogEntryType
    {
        Error,
        Warning,
        Information,
        SuccessAudit,
        FailureAudit,
    }
}
