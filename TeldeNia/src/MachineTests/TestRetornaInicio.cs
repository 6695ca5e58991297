/*
 * Machine test that jogs the machine by 10 on both axes and then calls RetornaInicio. Starting
 * away from zero makes the return visible. Restore leaves the machine where it stopped.
 */
using TeldeNia.Services;

namespace TeldeNia.MachineTests
{
    public class TestRetornaInicio : TestBase
    {
        public override string GetName()
        {
            return "Retorna ao Início";
        }

        public override string GetDescription()
        {
            return "Teste para verificar função retorna ao início.";
        }

        public override bool Execute()
        {
            // The jog must come first; without it the machine may already be at zero and nothing
            // would move.
            EltaToApiEsp32.SendJogCommand(10, 10, false);
            EltaToApiEsp32.RetornaInicio();
            return true;
        }

        public override bool Restore()
        {
            return true;
        }

        public override string GetIsExpectedResultQuestion()
        {
            return "A máquina retornou ao ponto zero?";
        }

        public override string GetListOfSolutions()
        {
            return "";
        }
    }
}
