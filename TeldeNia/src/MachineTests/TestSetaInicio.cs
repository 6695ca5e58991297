/*
 * Machine test that jogs 10 on both axes and sets that point as the start with SetaInicio. Restore
 * jogs by -10 on both axes and calls SetaInicio again, so the start is set back where the test
 * began, provided the jog is relative.
 */
using TeldeNia.Services;

namespace TeldeNia.MachineTests
{
    public class TestSetaInicio : TestBase
    {
        public override string GetName()
        {
            return "Seta Início";
        }

        public override string GetDescription()
        {
            return "Teste para verificar função seta início.";
        }

        public override bool Execute()
        {
            EltaToApiEsp32.SendJogCommand(10, 10, false);
            EltaToApiEsp32.SetaInicio();
            return true;
        }

        public override bool Restore()
        {
            EltaToApiEsp32.SendJogCommand(-10, -10, false);
            EltaToApiEsp32.SetaInicio();
            return true;
        }

        public override string GetIsExpectedResultQuestion()
        {
            return "A máquina se movimentou?";
        }

        public override string GetListOfSolutions()
        {
            return "";
        }
    }
}
