/*
 * Machine test that fires the laser through DisparoRapidoOuMira(false), firing a second time on
 * some machine models. It has nothing to restore.
 */
using TeldeNia.Services;
using System.Threading;

namespace TeldeNia.MachineTests
{
    public class TestDisparo : TestBase
    {
        public override string GetName()
        {
            return "Disparo";
        }

        public override string GetDescription()
        {
            return "Teste para verificar se está disparando o laser.";
        }

        public override bool Execute()
        {
            EltaToApiEsp32.DisparoRapidoOuMira(false);
            // On nxt, nxt_v2, or any model for which IsStartMachine is true, the code waits 250 ms
            // and fires again. For example, an nxt fires twice 250 ms apart, while other models
            // fire once. CurrentMachine is queried up to three times here.
            if (EltaToApiEsp32.CurrentMachine() == EltaToApiEsp32.DueMachine.nxt || EltaToApiEsp32.CurrentMachine() == EltaToApiEsp32.DueMachine.nxt_v2 || EltaToApiEsp32.IsStartMachine(EltaToApiEsp32.CurrentMachine()))
            {
                Thread.Sleep(250);
                EltaToApiEsp32.DisparoRapidoOuMira(false);
            }
            return true;
        }

        public override bool Restore()
        {
            return true;
        }

        public override string GetIsExpectedResultQuestion()
        {
            return "O laser disparou?";
        }

        public override string GetListOfSolutions()
        {
            return "";
        }
    }
}
