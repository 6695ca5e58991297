namespace TeldeNia.MachineTests
{
    /// <summary>
    /// One test of the machine tests page.
    /// </summary>
    public interface IMachineTest
    {
        string GetName();
        string GetDescription();
        bool Execute();
        bool Restore();
        string GetIsExpectedResultQuestion();
        string GetResult();
        void SetResult(string result);
        string GetResultMessage();
        string GetListOfSolutions();
    }
}
