/*
 * Carries one progress report: the stage, the number of mails or groups expected, and the success
 * and failure counts so far. State is the only value that cannot change after construction.
 */
using System;

namespace MAILEngine;

public class MailProgressEventArgs : EventArgs
{
    public enum ProgressState
    {
        Start,
        Running,
        Finished,
        MailSent
    }

    public MailProgressEventArgs(ProgressState state, int max, int cntOk, int cntErr)
    {
        State = state;
        Max = max;
        CntOk = cntOk;
        CntErr = cntErr;
    }

    public ProgressState State { get; private set; }

    public int Max { get; set; }
    public int CntOk { get; set; }
    public int CntErr { get; set; }
}
