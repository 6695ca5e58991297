/*
 * Machine test that loads the circle G-code file into a workspace, runs SelmeVio and then
 * Centralizar on it, and fires one shot. The operator can then see whether the shot landed at the
 * centre of the drawing. Restore does nothing.
 */
using System;
using TeldeNia.Services;
using System.IO;

namespace TeldeNia.MachineTests
{
    public class TestCentralizar : TestBase
    {
        public override string GetName()
        {
            return "Centralizar";
        }

        public override string GetDescription()
        {
            return "Teste para verificar se a máquina está centralizando corretamente no desenho.";
        }

        public override bool Execute()
        {
            var fileName = Path.Combine("GCodeFiles", "teste_circulo.g");
            // The path is built from Environment.CurrentDirectory, so the file must be at <working
            // dir>\GCodeFiles\teste_circulo.g.
            var workspace = Utils.Gcode.OpenGcodeFileInWorkspace(Path.Combine(Environment.CurrentDirectory, fileName), true);
            workspace.SelmeVio();
            workspace.Centralizar();
            // Fires only after Centralizar, so the shot marks the centred position the question
            // asks about.
            EltaToApiEsp32.DisparoRapidoOuMira(false);
            return true;
        }

        public override bool Restore()
        {
            return true;
        }

        public override string GetIsExpectedResultQuestion()
        {
            return "A máquina fez o disparo no centro do desenho?";
        }

        public override string GetListOfSolutions()
        {
            return "";
        }
    }
}
