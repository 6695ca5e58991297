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
    /// Machine tests page: runs each test, asks the user whether it worked, shows the solutions
    /// when it fails and saves the report.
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
        /// Runs the test, records "Passou" (passed) or "Falhou" (failed) according to the answer to
        /// the test's question, and undoes what the test did.
        /// </summary>
        public static void RunTest(IMachineTest test, Func<string, bool> askYesNo)
        {
            bool executed = test.Execute();
            test.SetResult(executed && askYesNo(test.GetIsExpectedResultQuestion()) ? "Passou" : "Falhou");
            test.Restore();
        }

        /// <summary>
        /// One line per test: its name and result ("Não realizado", not run, when it has not run
        /// yet).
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
