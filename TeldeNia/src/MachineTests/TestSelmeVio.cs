/*
 * Machine test that runs a configurable G-code file through the workspace's SelmeVio. The
 * constructor fixes the test name, file and folder, and Execute joins them under the working
 * directory.
 */
using System;
using TeldeNia.Services;
using System.IO;

namespace TeldeNia.MachineTests
{
    public class TestSelmeVio : TestBase
    {
        private string _name;
        private string _fileName;
        private string _folderName;

        /// <summary>
        /// The defaults give the name "Corte" and the file GCodeFiles\teste_circulo.g, the same
        /// file the other workspace tests load. Passing other values reuses this test for any file.
        /// </summary>
        public TestSelmeVio(string name = "Corte", string filename = "teste_circulo.g", string foldername = "GCodeFiles")
        {
            _name = name;
            _fileName = filename;
            _folderName = foldername;
        }

        public override string GetName()
        {
            return _name;
        }

        public override string GetDescription()
        {
            return "Teste para verificar se a máquina está cortando corretamente.\r\nCertifique-se de que a máquina foi carregada com um material.";
        }

        public override bool Execute()
        {
            // With the defaults, fileName is GCodeFiles\teste_circulo.g, which the next line
            // prefixes with Environment.CurrentDirectory.
            var fileName = Path.Combine(_folderName, _fileName);
            var workspace = Utils.Gcode.OpenGcodeFileInWorkspace(Path.Combine(Environment.CurrentDirectory, fileName), true);
            workspace.SelmeVio();
            return true;
        }

        public override bool Restore()
        {
            return true;
        }

        public override string GetIsExpectedResultQuestion()
        {
            return "O arquivo gcode foi executado corretamente?";
        }

        public override string GetListOfSolutions()
        {
            return "";
        }
    }
}
