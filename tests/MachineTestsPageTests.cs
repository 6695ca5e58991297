/*
 * Runs the pump-and-exhaust test the way the machine-tests page does, answering its question
 * through a callback, and reads the machine state to check that the pump is on while the question
 * is asked and off afterwards. The result, its message and the report then follow the answer
 * given.
 */
using TeldeNia;
using TeldeNia.MachineTests;
using Xunit;
using static Tests.Stands;

namespace Tests
{
    public class MachineTestsPageTests
    {
        private static bool PumpOn()
        {
            return (bool)MachineState()["actuators"]["pump"];
        }

        [Fact]
        public void APageRunRecordsPassouOrFalhouFromTheAnswerAndRestoresTheMachine()
        {
            Stands.Machine();
            var test = new TestBombaExaustor();
            bool pumpOnWhenAsked = false;

            frmMachineTests.RunTest(test, question => { pumpOnWhenAsked = PumpOn(); return true; });
            Assert.True(pumpOnWhenAsked);
            Assert.False(PumpOn());
            Assert.Equal("Passou", test.GetResult());

            frmMachineTests.RunTest(test, question => false);
            Assert.Equal("Falhou", test.GetResult());
            Assert.StartsWith("O teste falhou", test.GetResultMessage());
            Assert.Contains("Bomba/Exaustor: Falhou", frmMachineTests.BuildReport(new IMachineTest[] { test }));
        }
    }
}
