namespace Planet.Tools
{
    /// <summary>
    /// Reports a problem that the player did not see; the report is written to the log.
    /// </summary>
    public static class ProblemReportSender
    {
        public static void SendReportAProblem(string message)
        {
            SLogger.LogError(SLogger.LogComponents.Errors, "Report a problem: " + message);
        }
    }
}
