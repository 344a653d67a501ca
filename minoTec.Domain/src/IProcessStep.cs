/*
 * Step contract whose Process call returns whether to advance, go back, stop or restart.
 */
namespace minoTec.Domain
{
    public enum ProcessStepResult
    {
        NextStep,
        PrviousStep,
        Terminate,
        Restart
    }

    public interface IProcessStep
    {
        ProcessStepResult Process();
    }
}
