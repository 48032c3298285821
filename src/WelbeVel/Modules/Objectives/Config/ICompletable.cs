using System;

namespace WelbeVel.Modules.Objectives.Config
{
    /// <summary>
    /// Something that reports once when all of its parts are done.
    /// </summary>
    public interface ICompletable
    {
        event Action OnCompleted;
    }
}
