namespace TeldeNia.MachineTests
{
    /// <summary>
    /// Um teste da página de testes de máquinas.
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
