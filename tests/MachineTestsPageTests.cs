using System.Net;
using Newtonsoft.Json.Linq;
using TeldeNia;
using TeldeNia.MachineTests;
using Xunit;

namespace Tests
{
    public class MachineTestsPageTests
    {
        private static bool PumpOn()
        {
            return (bool)JObject.Parse(new WebClient().DownloadString("http://127.0.0.1/_stub/state"))["actuators"]["pump"];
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
