/*
 * Machine test that turns the cooler and pointer on with EltaToApiEsp32.FloodOn and off with
 * FloodOff in Restore. Both methods return true unconditionally, so the result rests on the
 * operator's answer.
 */
using TeldeNia.Services;

namespace TeldeNia.MachineTests
{
    public class TestCoolerPointer : TestBase
    {
        public override string GetName()
        {
            return "Cooler/Pointer";
        }

        public override string GetDescription()
        {
            return "Teste para verificar se cooler e pointer são ativados na potência máxima.";
        }

        public override bool Execute()
        {
            EltaToApiEsp32.FloodOn();
            return true;
        }

        public override bool Restore()
        {
            // Only Restore switches them off again; without it the cooler and pointer stay on
            // after the test.
            EltaToApiEsp32.FloodOff();
            return true;
        }

        public override string GetIsExpectedResultQuestion()
        {
            return "Cooler e pointer foram ativados na potência máxima?";
        }

        public override string GetListOfSolutions()
        {
            return "";
        }
    }
}
