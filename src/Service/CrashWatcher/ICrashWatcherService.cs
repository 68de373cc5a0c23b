/*
 * Reports whether the previous run crashed, together with a rate-us suppression flag and start and
 * final look radius values. Callers can also clear the crash flag.
 */
namespace Planet.Service.CrashWatcher
{
    public interface ICrashWatcherService
    {
        bool CrashedLastTime { get; }

        bool DontShowRateUs { get; }

        int FinalLookRadius { get; }

        int StartLookRadius { get; }

        void ResetCrashFlag();
    }
}
