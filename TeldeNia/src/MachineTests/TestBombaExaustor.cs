/*
 * Machine test that switches the pump and exhaust on through EltaToApiEsp32.MistOn and off again
 * in Restore. The pass or fail verdict comes from the operator's answer to the question.
 */
using TeldeNia.Services;

namespace TeldeNia.MachineTests
{
    public class TestBombaExaustor : TestBase
    {
        public override string GetName()
        {
            return "Bomba/Exaustor";
        }

        public override string GetDescription()
        {
            return "Teste para verificar se bomba e exaustor são ativados.";
        }

        public override bool Execute()
        {
            EltaToApiEsp32.MistOn();
            // Returns true without checking the device; the operator decides whether it worked.
            return true;
        }

        public override bool Restore()
        {
            // Restore is the only step that turns them off, so skipping it leaves pump and exhaust
            // running.
            EltaToApiEsp32.MistOff();
            return true;
        }

        public override string GetIsExpectedResultQuestion()
        {
            return "Bomba e exaustor foram ativados?";
        }

        public override string GetListOfSolutions()
        {
            return "";
        }
    }
}
