/*
 * Machine test that loads the circle G-code file from GCodeFiles under the working directory and
 * runs the workspace frame motion on it. Restore undoes nothing, and the operator judges the
 * motion.
 */
using System;
using TeldeNia.Services;
using System.IO;

namespace TeldeNia.MachineTests
{
    public class TestFrame : TestBase
    {
        public override string GetName()
        {
            return "Frame";
        }

        public override string GetDescription()
        {
            return "Teste para verificar se a função frame está funcionando.";
        }

        public override bool Execute()
        {
            var fileName = Path.Combine("GCodeFiles", "teste_circulo.g");
            // Resolved against Environment.CurrentDirectory, so starting the program from another
            // folder changes which file is looked for.
            var workspace = Utils.Gcode.OpenGcodeFileInWorkspace(Path.Combine(Environment.CurrentDirectory, fileName), true);
            // Calls Frame alone, without SelmeVio, so the question is about the frame motion only.
            workspace.Frame();
            // Returns true as soon as Frame returns; the verdict comes from the operator.
            return true;
        }

        public override bool Restore()
        {
            return true;
        }

        public override string GetIsExpectedResultQuestion()
        {
            return "O frame foi executado corretamente?";
        }

        public override string GetListOfSolutions()
        {
            return "";
        }
    }
}
