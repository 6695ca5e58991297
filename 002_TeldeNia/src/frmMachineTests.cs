using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TeldeNia.MachineTests;

namespace TeldeNia
{
    /// <summary>
    /// Página de testes de máquinas: executa cada teste, pergunta ao usuário se deu certo,
    /// mostra as soluções quando falha e guarda o relatório.
    /// </summary>
    public partial class frmMachineTests : XtraForm
    {
        private readonly IMachineTest[] _tests =
        {
            new TestDisparo(), new TestSetaInicio(), new TestRetornaInicio(), new TestFrame(), new TestCentralizar(),
            new TestSelmeVio(), new TestReplicar(), new TestBombaExaustor(), new TestCoolerPointer()
        };

        public frmMachineTests()
        {
            InitializeComponent();
            lstTests.Items.AddRange(_tests.Select(t => t.GetName()).ToArray());
            lstTests.SelectedIndex = 0;
        }

        private IMachineTest SelectedTest
        {
            get { return _tests[lstTests.SelectedIndex]; }
        }

        /// <summary>
        /// Executa o teste, grava "Passou" ou "Falhou" conforme a resposta à pergunta do teste e desfaz o que ele fez.
        /// </summary>
        public static void RunTest(IMachineTest test, Func<string, bool> askYesNo)
        {
            bool executed = test.Execute();
            test.SetResult(executed && askYesNo(test.GetIsExpectedResultQuestion()) ? "Passou" : "Falhou");
            test.Restore();
        }

        /// <summary>
        /// Uma linha por teste: nome e resultado ("Não realizado" quando ainda não rodou).
        /// </summary>
        public static string BuildReport(IMachineTest[] tests)
        {
            var report = new StringBuilder("Relatório dos testes da máquina - " + DateTime.Now.ToString("dd/MM/yyyy HH:mm") + "\r\n");
            foreach (var test in tests)
                report.AppendLine(test.GetName() + ": " + (test.GetResult() == "" ? "Não realizado" : test.GetResult()));
            return report.ToString();
        }

        private void ShowSelectedTest()
        {
            lblDescription.Text = SelectedTest.GetDescription();
            memoResult.Text = SelectedTest.GetResultMessage();
            if (SelectedTest.GetResult() == "Falhou")
                memoResult.Text += SelectedTest.GetListOfSolutions();
        }

        private void lstTests_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSelectedTest();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            RunTest(SelectedTest, question => XtraMessageBox.Show(question, SelectedTest.GetName(), MessageBoxButtons.YesNo) == DialogResult.Yes);
            ShowSelectedTest();
        }

        private void btnSaveReport_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { Filter = "Texto|*.txt", FileName = "relatorio_testes.txt" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    File.WriteAllText(dialog.FileName, BuildReport(_tests));
            }
        }
    }
}
