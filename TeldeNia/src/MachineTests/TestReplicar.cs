/*
 * Machine test that loads the circle G-code file into a workspace and runs Replicar on it. Execute
 * always reports success and Restore does nothing, so the operator confirms whether the replicated
 * file ran.
 */
using System;
using TeldeNia.Services;
using System.IO;

namespace TeldeNia.MachineTests
{
    public class TestReplicar : TestBase
    {
        public override string GetName()
        {
            return "Replicar";
        }

        public override string GetDescription()
        {
            return "Teste para verificar se a função replicar está funcionando.";
        }

        public override bool Execute()
        {
            var fileName = Path.Combine("GCodeFiles", "teste_circulo.g");
            // The path is relative to Environment.CurrentDirectory, so the test depends on the
            // working directory containing GCodeFiles\teste_circulo.g.
            var workspace = Utils.Gcode.OpenGcodeFileInWorkspace(Path.Combine(Environment.CurrentDirectory, fileName), true);
            // Calls Replicar on the loaded circle file instead of SelmeVio; the question asks
            // whether the replicated file ran.
            workspace.Replicar();
            // Returns true as soon as Replicar returns, without checking the outcome.
            return true;
        }

        public override bool Restore()
        {
            return true;
        }

        public override string GetIsExpectedResultQuestion()
        {
            return "O arquivo gcode replicado foi executado corretamente?";
        }

        public override string GetListOfSolutions()
        {
            return "";
        }
    }
}
