/*
 * Shows a dialog for tiling G-code into a grid, with row and column counts, the spacing in mm
 * between columns and between rows, and whether tiles run row by row or column by column. On Load
 * the five fields are filled from the stored configuration and pushed into the controls. Confirm
 * and "Salvar padrão" both read the controls back into the fields first. Confirm then passes them
 * to GCodePostProcessing.ReplicateGCodeTile on a background task, closes the form and calls
 * Gcode.OpenGcodeFileInWorkspace. Save instead writes them back to the configuration.
 */
using System;
using System.Globalization;
using System.Threading.Tasks; 
using TeldeNia.Utils;
using DevExpress.XtraEditors;
using TeldeNia.Globals;
using DevExpress.XtraEditors.Controls;

namespace TeldeNia
{
    public partial class frmWorkspaceReplicateTile : XtraForm
    {
        private int _rows = 1;
        private int _columns = 1;
        private float _offsetX = 0.5f;
        private float _offsetY = 0.5f;
        /// <summary>
        /// false stands for "Linha a linha" and true for "Coluna a coluna", both in the combo box
        /// and in the stored setting.
        /// </summary>
        private bool _movementType = false;

        public frmWorkspaceReplicateTile()
        {
            InitializeComponent();
        }

        private void frmWorkspaceReplicateTile_Load(object sender, EventArgs e)
        {
            LoadUsrSettings();
        }

        private void SetUserControlsValues()
        {
            spinLinhas.EditValue = _rows;
            spinColunas.EditValue = _columns;
            // The column spacing is horizontal, so it maps to X, and the row spacing maps to Y.
            spinEspacoColunas.EditValue = _offsetX;
            spinEspacoLinhas.EditValue = _offsetY;
            if (!_movementType)
                cmbMovimentacao.Text = "Linha a linha";
            else
                cmbMovimentacao.Text = "Coluna a coluna";
        }

        /// <summary>
        /// Returns false, after telling the user, when a field cannot be read.
        /// </summary>
        private bool GetUserControlsValues()
        {
            try
            {
                // The TryParse results are not checked, so unreadable text sets the count to 0
                // instead of throwing, and the catch below does not fire for these two fields.
                int.TryParse(spinLinhas.Text, out _rows);
                int.TryParse(spinColunas.Text, out _columns);
                // Commas become dots so either decimal separator parses under the invariant
                // culture, e.g. "0,5" gives 0.5f. Text that still cannot be parsed throws
                // FormatException, which the catch turns into a message.
                _offsetX = float.Parse(spinEspacoColunas.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                _offsetY = float.Parse(spinEspacoLinhas.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                // Any text other than the exact row caption selects column-by-column mode.
                if (cmbMovimentacao.Text == "Linha a linha")
                    _movementType = false;
                else
                    _movementType = true;
                return true;
            }
            catch
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Parâmetros inválidos", "Erro");
                return false;
            }

        }
        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            if (!GetUserControlsValues())
                return;
            // The spinner and the disabled button are never reset, because the form closes when
            // the task finishes.
            progressPanel1.Visible = true;
            btnConfirmar.Enabled = false;
            Task.Factory.StartNew(() => ReplicateGCode()).ContinueWith(result =>
            {
                // The continuation runs on a pool thread, and it runs even if ReplicateGCode
                // threw; then the error is shown and the workspace is not reopened. Closing the
                // form and reopening the workspace are marshalled to the UI thread through the
                // main form.
                Program.fMain.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    this.Close();
                    if (result.IsFaulted)
                        DevExpress.XtraEditors.XtraMessageBox.Show("Erro ao replicar: " + result.Exception.InnerException.Message, "Erro");
                    else
                        Gcode.OpenGcodeFileInWorkspace("", false);
                }));

            });
        }

        private void ReplicateGCode()
        {
            //dirações das offset e matrix são diferentes
            _offsetY = -_offsetY;
            // The negation above changes the field itself, e.g. 0.5 mm between rows arrives here
            // as -0.5. The controls still show the positive value, and GetUserControlsValues
            // re-reads it on every confirm.
            SVGConverter.GCodePostProcessing.ReplicateGCodeTile(_rows, _columns, _offsetX, _offsetY, _movementType);
        }


        private void LoadDefaultValues()
        {
            _rows = 1;
            _columns = 1;
            _offsetX = 0.5f;
            _offsetY = 0.5f;
            _movementType = false;
            SetUserControlsValues();
        }
        /// <summary>
        /// If reading any stored value throws, LoadDefaultValues resets all five fields, including
        /// ones already assigned from the configuration.
        /// </summary>
        private void LoadUsrSettings()
        {
            try
            {
                _movementType = TelraVik.DueConfiguration.Values.ReplicarMovementType;
                _rows = TelraVik.DueConfiguration.Values.ReplicarRows;
                _columns = TelraVik.DueConfiguration.Values.ReplicarColumns;
                _offsetX = TelraVik.DueConfiguration.Values.ReplicarOffsetX;
                _offsetY = TelraVik.DueConfiguration.Values.ReplicarOffsetY;
                SetUserControlsValues();
            }
            catch (Exception)
            {
                LoadDefaultValues();
            }
        }

        private void SaveUsrSettings()
        {
            try
            {
                // GetUserControlsValues has already shown its own error message, so nothing is
                // stored when it fails.
                if (!GetUserControlsValues())
                    return;
                TelraVik.DueConfiguration.Values.ReplicarMovementType = _movementType;
                TelraVik.DueConfiguration.Values.ReplicarRows = _rows;
                TelraVik.DueConfiguration.Values.ReplicarColumns = _columns;
                TelraVik.DueConfiguration.Values.ReplicarOffsetX = _offsetX;
                TelraVik.DueConfiguration.Values.ReplicarOffsetY = _offsetY;
                // The values assigned above are persisted only by this call, and its exceptions
                // reach the catch below.
                TelraVik.DueConfiguration.Save("");
                System.Windows.Forms.MessageBox.Show("Configurações salvas com sucesso!", "Sucesso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Erro ao tentar salvar: " + ex.Message, "Erro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void btnSalvarPadrao_Click(object sender, EventArgs e)
        {
            SaveUsrSettings();
        }
    }
}
