/*
 * A configuration dialog for a laser machine reached over USB or Wi-Fi. It lists nearby Wi-Fi
 * networks in a one-table DataSet bound to a grid, sets the rotary axis from a diameter or a
 * circumference, stores the quick-fire power and engraving options, and adds DPI-scaled help
 * buttons with tooltips beside labels. Wi-Fi lists are built on worker tasks and handed to the
 * grid through Invoke on the UI thread. Rotary-axis input is converted to millimetres, turned into
 * a steps-per-millimetre value sent through EltaToApiEsp32, and then saved by saveUsrSettings,
 * which copies the current editor states into TelraVik.DueConfiguration before writing it.
 */
using CH340DriverFixer;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraWaitForm;
using DueLaser;
using TeldeNia.DataSets;
using TeldeNia.Dtos.Configuration;
using static TeldeNia.Dtos.Connection;
using static TeldeNia.Dtos.ConnectionEsp32;
using TeldeNia.Firmware;
using TeldeNia.Globals;
using TeldeNia.Services;
using TeldeNia.UserControls;
using ManagedWinapi.Windows;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TeldeNia
{
    public partial class frmConfig : XtraForm
    {
        FlowWifiConnection wifiConn;
        private Image _png;
        private Process process = new Process();
        private string TempDir = Path.GetTempPath();
        /// <summary>
        /// Holds the single table EltatoWifi; every Wi-Fi refresh clears it and rebuilds the same
        /// three columns, and the grid is bound to Tables[0].
        /// </summary>
        private DataSet ds = new DataSet();
        private DriveInfo _sdCard;
        private List<DriveInfo> _removableDrives = new List<DriveInfo>();

        private string _terminalTextBuffer = "";
        private int _logMaxLines = 1000;
        private int _terminalTextBufferLines = 0;
        private bool _busy = false;

        /// <summary>
        /// Unit the user types the rotary diameter and circumference in; ConverteUnidade converts
        /// from it to millimetres before sending and back to it for the success message.
        /// </summary>
        private UnidadeEixo _unidadeEixo = UnidadeEixo.mm;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabWifi;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl gridWifiList;
        private DevExpress.XtraGrid.Views.Grid.GridView grid;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanelWifi;
        private DevExpress.XtraEditors.SimpleButton btnEsquecerWifi;
        private DevExpress.XtraEditors.SimpleButton btnAtualizar;
        private DevExpress.XtraEditors.LabelControl lblAddress;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblSSID;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.SimpleButton btnConectar;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabAtuadores;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabAvancado;
        private DevExpress.XtraEditors.CheckEdit chkAtivarEixo;
        private System.Windows.Forms.Label lblDiametro;
        private DevExpress.XtraEditors.TextEdit txtDiametro;
        private DevExpress.XtraEditors.SimpleButton bPronto;
        private TeldeNia.DataSets.PortalSelmeVioDataSet portalSelmeVioDataSet;
        private System.Windows.Forms.BindingSource usersBindingSource;
        private TeldeNia.DataSets.PortalSelmeVioDataSetTableAdapters.UsersTableAdapter usersTableAdapter;
        private System.Windows.Forms.BindingSource testeBindingSource;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabSvgConverter;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTipoPreenchimento;
        private DevExpress.XtraEditors.ComboBoxEdit cmbResPreenchimento;
        private DevExpress.XtraEditors.TextEdit txtThreshold;
        private DevExpress.XtraEditors.LabelControl lblThreshold;
        private DevExpress.XtraEditors.LabelControl lblResPre;
        private DevExpress.XtraEditors.LabelControl lblTipoPre;
        private DevExpress.XtraEditors.TrackBarControl trackBarThreshold;
        private System.Windows.Forms.PictureBox clrWhite;
        private System.Windows.Forms.PictureBox clrBlack;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblSVGConfig;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.TextEdit txtLevelGS;
        private DevExpress.XtraEditors.LabelControl lblLevelGS;
        private DevExpress.XtraEditors.TrackBarControl trackBarLevelGS;
        private DevExpress.XtraEditors.LabelControl lblConfigRotaryAxis;
        private DevExpress.XtraEditors.SimpleButton bDisparo;
        private DevExpress.XtraEditors.TextEdit txtPotencia;
        private System.Windows.Forms.Label lblPotencia;
        private DevExpress.XtraEditors.LabelControl lblDisparoRapido;
        private DevExpress.XtraEditors.LabelControl lblEixoRotativo;
        private DevExpress.XtraEditors.SeparatorControl separatorControl2;
        private System.Windows.Forms.Timer timerSensors;
        private DevExpress.XtraEditors.SimpleButton bPronto2;
        private DevExpress.XtraEditors.TextEdit txtCircunferencia;
        private System.Windows.Forms.Label lblCircunferencia;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabTerminal;
        private DevExpress.XtraEditors.SimpleButton btnEnviar;
        private DevExpress.XtraEditors.MemoEdit terminalMemo;
        private DevExpress.XtraEditors.TextEdit inputCmd;
        private DevExpress.XtraEditors.SimpleButton btnUnlockTerminal;
        private DevExpress.XtraEditors.LabelControl lblTerminalStatus;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DevExpress.XtraEditors.SimpleButton bMira;
        private DevExpress.XtraEditors.TextEdit txtPotenciaNxt;
        private System.Windows.Forms.Label lblPotenciaNxt;
        private DevExpress.XtraEditors.LabelControl lblMiraNxt;
        private DevExpress.XtraEditors.SimpleButton bGravarFirmware;
        private DevExpress.XtraEditors.MemoEdit memOutput;
        private DevExpress.XtraEditors.ProgressBarControl pbGravacaoFirmware;
        private DevExpress.XtraEditors.LabelControl lblStatusGravacao;
        private DevExpress.XtraEditors.SimpleButton btnCameraWifi;
        private System.Windows.Forms.Timer timerSearchSdCard;
        public DevExpress.XtraBars.Navigation.TabPane tabConfiguration;
        public DevExpress.XtraBars.Navigation.TabNavigationPage tabFirmware;
        public TeldeNia.UserControls.CommandLog commandLog1;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.ComboBoxEdit cmbUnidadeEixo;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.SimpleButton bOverscanning;
        private DevExpress.XtraEditors.TextEdit textOverscanning;
        private DevExpress.XtraEditors.CheckEdit chkOverscanning;
        private System.Windows.Forms.Label lblOverscanning;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.SimpleButton bVelMaxContorno;
        private DevExpress.XtraEditors.TextEdit txtVelMaxContorno;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton bVelMaxCorte;
        private DevExpress.XtraEditors.TextEdit txtVelMaxCorte;
        private DevExpress.XtraEditors.CheckEdit chkLimitarVelContorno;
        private DevExpress.XtraEditors.CheckEdit chkLimitarVelCorte;
        private DevExpress.XtraEditors.SimpleButton bAdjustLine;
        private DevExpress.XtraEditors.TextEdit txtAdjustLine;
        private DevExpress.XtraEditors.CheckEdit chkPreenchimentoUnidirecional;
        private System.Windows.Forms.Label lblAjusteLinha;
        private DevExpress.XtraEditors.LabelControl lblVelMaxContorno;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.LabelControl lblVelMaxCorte;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabConexao;
        private DevExpress.XtraEditors.SimpleButton btnInstalarDriverUsb;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.CheckEdit chkHabilitarBuscaUsb;
        private DevExpress.XtraEditors.LabelControl lblConexao;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabSensores;
        private System.Windows.Forms.Label lblEstadoHomingAutomatico;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.SimpleButton btnHabilitarHomingAutomatico;
        private DevExpress.XtraEditors.LabelControl lblHomingAutomatico;
        private System.Windows.Forms.Label lblEstadoPortaFrontal;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraEditors.SimpleButton btnPortaFrontal;
        private DevExpress.XtraEditors.LabelControl lblPortaFrontal;
        private System.Windows.Forms.Label lblEstadoSoftLimit;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.SimpleButton btnHabilitarSoftLimit;
        private DevExpress.XtraEditors.LabelControl lblSoftLimit;
        private DevExpress.XtraEditors.SimpleButton btnSensoresInfo;
        private DevExpress.XtraEditors.SimpleButton btnHabilitarSensores;
        private System.Windows.Forms.Label lblEstadoVazao;
        private System.Windows.Forms.Label lblEstadoNivel;
        private System.Windows.Forms.Label lblEstadoTemperatura;
        private System.Windows.Forms.Label lblHabilitarVazao;
        private System.Windows.Forms.Label lblHabilitarNivel;
        private System.Windows.Forms.Label lblHabilitarTemperatura;
        private DevExpress.XtraEditors.SimpleButton btnHabilitarVazao;
        private DevExpress.XtraEditors.SimpleButton btnHabilitarNivel;
        private DevExpress.XtraEditors.SimpleButton btnHabilitarTemperatura;
        private System.Windows.Forms.Label lblEstadoSensores;
        private DevExpress.XtraEditors.LabelControl lblSensores;
        private DevExpress.XtraEditors.SimpleButton btnUnlockMachineConfig;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.SeparatorControl separatorControl4;
        private DevExpress.XtraEditors.SimpleButton bMiraStart;
        private DevExpress.XtraEditors.TextEdit txtPotenciaStart;
        private System.Windows.Forms.Label lblPotenciaStart;
        private DevExpress.XtraEditors.LabelControl lblMiraStart;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraEditors.SimpleButton bThinLineDetector;
        private DevExpress.XtraEditors.TextEdit textthinLineThresholdMM;
        private DevExpress.XtraEditors.CheckEdit chkThinLineDetector;
        private System.Windows.Forms.Label lblThinLineDetector;
        private DevExpress.XtraEditors.TextEdit textthinLinePowerMultiplier;
        private System.Windows.Forms.Label label13;
        private DevExpress.Utils.ToolTipController toolTipControllerInfo;
        private DevExpress.XtraEditors.SimpleButton btnInfoResolucao;
        private DevExpress.XtraEditors.SimpleButton btnInfoOverscanning;
        private DevExpress.XtraEditors.SimpleButton btnInfoThinLine;
        private DevExpress.XtraEditors.SimpleButton btnInfoAjusteLinha;
        
        public frmConfig()
        {
            InitializeComponent();

            // The table must exist before any refresh, because both list builders index
            // ds.Tables[0]; they recreate exactly these three columns, so the names must stay in
            // step across all three places.
            ds.Tables.Add("EltatoWifi");
            ds.Tables[0].Columns.Add("Nome", typeof(string));
            ds.Tables[0].Columns.Add("Qualidade", typeof(string));
            ds.Tables[0].Columns.Add("Status", typeof(string));

            ds.AcceptChanges();

            // The rotary-axis checkbox starts from the program-wide flag rather than from the
            // saved configuration values.
            chkAtivarEixo.Checked = Program.EixoRotativo;

            // Each change of Program.UsbWifiList rebuilds the grid from the new list, so USB scan
            // results reach this form without a button press.
            Program.UsbWifiList.ValueChanged += delegate
            {
                UpdateWifiListUsb(Program.UsbWifiList.Value);
            };

            LoadCameraConfiguration();
            ListAllCameras();
        }

        /// <summary>
        /// The body is empty, so the call in the constructor has no effect.
        /// </summary>
        private void LoadCameraConfiguration()
        {
        }

        /// <summary>
        /// Copies the current state of the engraving, speed-limit, thin-line and USB-search editors
        /// into TelraVik.DueConfiguration.Values and writes it. Every caller therefore also
        /// persists whatever those editors show at that moment, not only the value it just changed.
        /// </summary>
        void saveUsrSettings()
        {
            // SelectedItem is dereferenced directly, so both combo boxes need a selection before
            // this runs.
            TelraVik.DueConfiguration.Values.Resolution = (cmbResPreenchimento.SelectedItem).ToString();
            TelraVik.DueConfiguration.Values.EngravingType = (cmbTipoPreenchimento.SelectedItem).ToString();
            TelraVik.DueConfiguration.Values.Threshold = trackBarThreshold.Value;
            TelraVik.DueConfiguration.Values.LevelGS = trackBarLevelGS.Value;
            TelraVik.DueConfiguration.Values.UnidirectionalFill = chkPreenchimentoUnidirecional.Checked;
            TelraVik.DueConfiguration.Values.LimitCuttingFeedrate = chkLimitarVelCorte.Checked;
            TelraVik.DueConfiguration.Values.DefaulThinLineDetection = chkThinLineDetector.Checked;
            TelraVik.DueConfiguration.Values.LimitContourFeedrate = chkLimitarVelContorno.Checked;
            TelraVik.DueConfiguration.Values.SearchUsb = chkHabilitarBuscaUsb.Checked;

            // Any exception from Save is caught and dropped, so callers always carry on as if the
            // write had succeeded.
            try
            {
                TelraVik.DueConfiguration.Save("");
            }
            catch (Exception)
            {
            }
        }

        
        /// <summary>
        /// Shows the progress panel and fetches the access-point list on a worker task so the UI
        /// thread is not blocked.
        /// </summary>
        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            progressPanelWifi.Show();

            // In the USB case the returned list is not passed on here; only a later UsbWifiList
            // change handled by the constructor's subscription refills the grid and hides the
            // panel.
            if (FlowUsbConnection.UsbFound)
                Task.Factory.StartNew(() =>
                {
                    EltaToApiEsp32.GetApList();
                });
            else
                Task.Factory.StartNew(() =>
                {
                    // Without USB the fetched list goes straight to UpdateWifiListUsb, which also
                    // hides the progress panel when done.
                    UpdateWifiListUsb(EltaToApiEsp32.GetApList());
                });
        }
        

        /// <summary>
        /// Same flow as UpdateWifiListUsb but fetches the list itself on the worker task and never
        /// marks a network as connected; every row gets the status "Desconectado".
        /// </summary>
        private void UpdateWifiList()
        {
            progressPanelWifi.Show();

            // The old table is dropped and recreated, so rows from a previous scan do not
            // accumulate.
            ds.Tables.Clear();
            ds.Tables.Add("EltatoWifi");
            ds.Tables[0].Columns.Add("Nome", typeof(string));
            ds.Tables[0].Columns.Add("Qualidade", typeof(string));
            ds.Tables[0].Columns.Add("Status", typeof(string));

            ds.AcceptChanges();

            Task.Factory.StartNew(() =>
            {
                var wifiList = EltaToApiEsp32.GetApList();

                // A null ap_list leaves the table empty; the panel is still hidden and the empty
                // table is still bound.
                if (wifiList.ap_list != null)
                {
                    foreach (var item in wifiList.ap_list)
                    {
                        string status = "Desconectado";
                        // int.Parse throws FormatException when the signal text is not an integer,
                        // which ends the task before the panel is hidden.
                        decimal signal = int.Parse(item.signal);

                        ds.Tables[0].Rows.Add(new object[] { item.ssid, signal, status });
                    }
                    ds.AcceptChanges();
                }

                // Rows are filled on the worker thread before binding; the panel and grid are then
                // touched only through Invoke so the changes run on the UI thread.
                MethodInvoker hidePanel = delegate
                {
                    progressPanelWifi.Hide();
                };
                progressPanelWifi.Invoke(hidePanel);

                MethodInvoker bindGrid = delegate
                {                    
                    gridWifiList.DataSource = ds.Tables[0];
                };
                gridWifiList.Invoke(bindGrid);
            });
        }

        /// <summary>
        /// Rebuilds the Wi-Fi table from a list that is already fetched and binds it to the grid.
        /// wifiList itself must not be null, since ap_list is read from it without a check.
        /// </summary>
        private void UpdateWifiListUsb(FlowApList wifiList)
        {
            ds.Tables.Clear();
            ds.Tables.Add("EltatoWifi");
            ds.Tables[0].Columns.Add("Nome", typeof(string));
            ds.Tables[0].Columns.Add("Qualidade", typeof(string));
            ds.Tables[0].Columns.Add("Status", typeof(string));

            ds.AcceptChanges();

            Task.Factory.StartNew(() =>
            {
                

                // The table is rebuilt synchronously on the caller's thread, but rows are added on
                // a worker task, so the grid sees the new table only after the Invoke below.
                if (wifiList.ap_list != null)
                {
                    foreach (var item in wifiList.ap_list)
                    {
                        string status = "Desconectado";
                        // A network is marked "Conectado" only when its SSID equals the one stored
                        // in TelraVik.MachineInfo; exact string comparison, so differences in case
                        // or spacing count as a different network.
                        if (TelraVik.MachineInfo.ssid == item.ssid)
                        {
                            status = "Conectado";
                        }

                        decimal signal = int.Parse(item.signal);

                        ds.Tables[0].Rows.Add(new object[] { item.ssid, signal, status });
                    }
                    ds.AcceptChanges();
                }

                // Here the grid is bound before the panel is hidden, the reverse of
                // UpdateWifiList's order; both calls block the worker until the UI thread has run
                // them.
                MethodInvoker bindGrid = delegate
                {

                    gridWifiList.DataSource = ds.Tables[0];
                };
                gridWifiList.Invoke(bindGrid);

                MethodInvoker hidePanel = delegate
                {
                    progressPanelWifi.Hide();
                };
                progressPanelWifi.Invoke(hidePanel);
                
            });
        }

        /// <summary>
        /// Takes the SSID of the selected grid row and opens frmWifiConfig for it; an empty SSID is
        /// passed when nothing usable is selected.
        /// </summary>
        private void btnConectar_Click(object sender, EventArgs e)
        {
            string ssid = "";

            // Negative handles are skipped; when several rows are selected, the last valid one
            // wins.
            foreach (var selectionRow in grid.GetSelectedRows())
            {
                if (selectionRow >= 0)
                {
                    ssid = (grid.GetDataRow(selectionRow)["Nome"]).ToString();
                }
            }

            // The dialog gets the SSID with the flag false and an empty string; the meaning of
            // those two arguments lies in frmWifiConfig.
            var form = new frmWifiConfig(ssid, false, "");
            if (form.ShowDialog() == DialogResult.OK)
            {
                Close();  // Fecha o formulario de configurações.
            }
        }

        /// <summary>
        /// After confirmation, asks the machine through EltaToApiEsp32.ConnectAp to leave the
        /// current network and start its own access point, then closes this form without waiting
        /// for a result.
        /// </summary>
        private void btnEsquecerWifi_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Sua máquina será desconectada do Wi-Fi e criará sua própria rede. Prosseguir?", "Esquecer Wi-Fi", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                EltaToApiEsp32.ConnectAp();
                this.Close();
            }
        }

        /// <summary>
        /// Editors are filled from stored parameters first and the help buttons are added last, so
        /// each button is placed against the final position of its label.
        /// </summary>
        private void frmConfig_Load(object sender, EventArgs e)
        {            
            RefreshMachineParamsUi();
            RefreshSvgParamsUi();
            lblStatusGravacao.Text = "";
            // Each call adds new buttons without removing old ones, so this must run only once per
            // form instance.
            ConfigurarBotoesInfo();
        }

        /// <summary>
        /// Adiciona ícones "i" ao lado dos labels informativos.
        /// Ao passar o cursor, o tooltip abre; ao sair, fecha.
        /// </summary>
        private void ConfigurarBotoesInfo()
        {
            // ---- Pintura ----
            CriarBotaoInfo(tabSvgConverter, lblResPre,
                "Resolução",
                "Altera o espaçamento entre as linhas. Quanto maior a resolução, mais próximos os traços do laser.");
            // The parent passed must be the container that directly holds the target, because the
            // button's location is computed from the target's coordinates within its own parent.
            CriarBotaoInfo(tabSvgConverter, lblOverscanning,
                "Overscanning",
                "Modifica o espaço de desaceleração e aceleração à esquerda e direita do desenho. Evita queimas nas bordas.");
            CriarBotaoInfo(tabSvgConverter, lblThinLineDetector,
                "Detecção de linhas finas",
                "Em gravações delicadas, detecta bordas e traços finos e aumenta suavemente a potência, melhorando a queima. Ajuste o limite de detecção (em mm) e o aumento de potência (em %).");
            CriarBotaoInfo(tabSvgConverter, lblAjusteLinha,
                "Ajuste de linha",
                "Ajusta eventuais deslocamentos horizontais na varredura do laser.");

            // ---- Due Spin ----
            ConfigurarDueSpin();

            // ---- Conexão ----
            CriarBotaoInfo(tabConexao, chkHabilitarBuscaUsb,
                "Habilitar busca pela USB",
                "Desmarque para utilizar conexão via Wi-Fi, evitando conflitos de comunicação.");
            // Anchored to the forget-Wi-Fi button rather than to a label, so this help icon sits
            // to the right of that button on the Wi-Fi tab.
            CriarBotaoInfo(tabWifi, btnEsquecerWifi,
                "Conexão",
                "Conecte via cabo OU rede Due antes de configurar.\r\nAo configurar na rede local, a rede Due deixará de aparecer.\r\nSomente redes 2.4Hz. Não reconhece redes com caracteres especiais.\r\n");
            
            // Split into helpers per tab; the order only sets z-order among the new buttons, since
            // each is brought to front as it is added.
            ConfigurarAvancado();

            ConfigurarSensores();
        }

        /// <summary>
        /// Adds help buttons to the labels of the advanced tab: quick fire, aim power for the two
        /// models, and the cutting and contour speed limits.
        /// </summary>
        private void ConfigurarAvancado()
        {
            CriarBotaoInfo(tabAvancado, lblDisparoRapido,
                "Disparo rápido",
                "Potência do disparo laser, utilizado no alinhamento do pointer ou dos espelhos.");
            CriarBotaoInfo(tabAvancado, lblMiraNxt,
                "Mira (NXT)",
                "Força do laser ao ativar a mira e o frame. Ajuste gradualmente e verifique se a luz está visível sem marcar o material.");
            CriarBotaoInfo(tabAvancado, lblMiraStart,
                "Mira (START)",
                "Força do laser ao ativar a mira e o frame. Ajuste gradualmente e verifique se a luz está visível sem marcar o material.");
            CriarBotaoInfo(tabAvancado, lblVelMaxCorte,
                "Velocidade máxima — Corte",
                "Define um limite máximo de velocidade durante o corte. Útil para materiais que exigem passes mais lentos.");
            CriarBotaoInfo(tabAvancado, lblVelMaxContorno,
                "Velocidade máxima — Contorno",
                "Define um limite máximo de velocidade durante o contorno. Útil para melhorar a precisão em bordas e detalhes.");
        }

        /// <summary>
        /// Adds help buttons to the sensors tab for automatic homing, soft limit and front door;
        /// only these three labels receive one.
        /// </summary>
        private void ConfigurarSensores()
        {
            CriarBotaoInfo(tabSensores, lblHomingAutomatico,
                "Homing Automático (HA)",
                "Quando habilitado, o homing é feito automaticamente quando a máquina é ligada.");
            CriarBotaoInfo(tabSensores, lblSoftLimit,
                "Limite de Área (Soft Limit)",
                "Habilita um limite de movimentação via software. Pode ser utilizado em máquinas sem sensor de fim de curso para impedir que o carro bata nas laterais.");
            CriarBotaoInfo(tabSensores, lblPortaFrontal,
                "Porta frontal",
                "Habilita o sensor de porta frontal (Flow 2 e Flow 2 PRO). Quando aberta durante a gravação, a máquina para automaticamente.");
        }

        /// <summary>
        /// Cria os botões "i" do checkbox, diâmetro e circunferência
        /// e adiciona o link para os tutoriais.
        /// </summary>
        private void ConfigurarDueSpin()
        {
            // Botão "i" do checkbox
            CriarBotaoInfo(tabAtuadores, chkAtivarEixo,
                "Ativar eixo rotativo",
                "Habilite para efetuar gravações em copos e garrafas. A movimentação vertical da Due é desabilitada e substituída pelo giro do Due Spin.");

            // Botões "i" dos campos de medida
            CriarBotaoInfo(tabAtuadores, lblDiametro,
                "Diâmetro",
                "Utilize uma régua ou um paquímetro para realizar uma medida reta no copo e informe aqui o valor em mm (ou cm, conforme a unidade selecionada).");
            CriarBotaoInfo(tabAtuadores, lblCircunferencia,
                "Circunferência",
                "Utilize uma fita métrica para medir a volta completa do copo e informe aqui o valor em mm (ou cm, conforme a unidade selecionada).");

            // Link para tutoriais
            DevExpress.XtraEditors.LabelControl lblTutorial = new DevExpress.XtraEditors.LabelControl();
            // The tutorial label is built in code, so its font, colour and HTML link handling are
            // set here rather than in the designer.
            lblTutorial.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
            lblTutorial.Appearance.Options.UseFont = true;
            lblTutorial.Text = "Acesse os tutoriais de utilização no <href=https://members.academy.example/login>Due Academy</href>.";
            lblTutorial.AllowHtmlString = true;
            // The position is a fixed pixel point and is not passed through ScaleForDpi, unlike
            // the help buttons.
            lblTutorial.Location = new System.Drawing.Point(400, 330);
            lblTutorial.AutoSize = true;
            lblTutorial.Appearance.ForeColor = System.Drawing.Color.Gray;
            lblTutorial.Appearance.Options.UseForeColor = true;
            // HyperlinkClick fires for the href part of the HTML text, and the handler opens the
            // same address with the shell's default handler.
            lblTutorial.HyperlinkClick += (s, e) =>
            {
                try
                {
                    // Any failure to start the browser is silently ignored; the user sees no
                    // message.
                    Process.Start(new ProcessStartInfo("https://members.academy.example/login") { UseShellExecute = true });
                }
                catch (Exception) { }
            };
            // Added after the help buttons of this tab and brought to front so it stays above
            // overlapping controls.
            tabAtuadores.Controls.Add(lblTutorial);
            lblTutorial.BringToFront();
        }
        /// <summary>
        /// Escala um valor em pixels de acordo com o DPI atual do formulário.
        /// </summary>
        private int ScaleForDpi(int value)
        {
            // Scales from the 96 DPI baseline. At 144 DPI, 16 becomes round(16 × 144 / 96) = 24
            // and 6 becomes 9; Math.Max keeps the result at least 1 for tiny values.
            return Math.Max(1, (int)Math.Round(value * DeviceDpi / 96f));
        }

        /// <summary>
        /// Cria um botão "i" padronizado ao lado do controle alvo, dentro do parent,
        /// e anexa um SuperToolTip com título e texto quando o cursor passa por cima.
        /// Respeita o DPI atual do sistema para renderizar com nitidez em telas de alta resolução.
        /// </summary>
        private void CriarBotaoInfo(Control parent, Control target, string titulo, string texto)
        {
            // Focus and tab stop are disabled so the help buttons do not enter the keyboard
            // navigation of the tab.
            SimpleButton btn = new SimpleButton();
            int btnSize = ScaleForDpi(16);
            btn.AllowFocus = false;
            btn.Size = new Size(btnSize, btnSize);
            // Placed a scaled 6 px to the right of the target and centred vertically. Example at
            // 96 DPI: a target 21 px high and a 16 px button give floor((21 − 16) / 2) = 2, so the
            // button's top is the target's top + 2.
            btn.Location = new Point(
                target.Right + ScaleForDpi(6),
                target.Top + (int)Math.Floor((target.Height - btnSize) / 2d));
            btn.Text = "?";
            // The font size is fixed in points, so only the button box and gap are scaled
            // explicitly.
            btn.Appearance.Font = new Font("Tahoma", 7f, FontStyle.Bold);
            btn.Appearance.Options.UseFont = true;
            btn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            btn.TabStop = false;
            btn.Cursor = Cursors.Help;

            DevExpress.Utils.SuperToolTip superTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem titleItem = new DevExpress.Utils.ToolTipTitleItem();
            titleItem.Text = titulo;
            DevExpress.Utils.ToolTipItem textItem = new DevExpress.Utils.ToolTipItem();
            textItem.Text = texto;
            superTip.Items.Add(titleItem);
            superTip.Items.Add(textItem);

            // All help buttons share toolTipControllerInfo, so its delays and appearance apply to
            // every one of them.
            toolTipControllerInfo.SetSuperTip(btn, superTip);
            btn.ToolTipController = toolTipControllerInfo;

            // The button is added to the given parent, not to the target, and brought to front so
            // a neighbouring control does not cover it; its location is set once and does not
            // follow the target if it later moves.
            parent.Controls.Add(btn);
            btn.BringToFront();
        }

        /// <summary>
        /// Asks Program.sys_window to close and exits the whole application; when sys_window is
        /// null, the click does nothing.
        /// </summary>
        private void tabReset_Click(object sender, EventArgs e)
        {
            if (Program.sys_window != null)
            {
                Program.sys_window.SendClose();
                Application.Exit();
            }
        }

        /// <summary>
        /// Applies a rotary diameter: checks for a machine connection and a non-empty field,
        /// converts the text to millimetres, derives steps per mm, stores the diameter in
        /// configuration and refreshes the editors.
        /// </summary>
        private void bPronto_Click(object sender, EventArgs e)
        {
            // A connection counts as present when either the Wi-Fi API reports connected or a USB
            // device was found.
            if (!EltaToApiEsp32.Connected && !FlowUsbConnection.UsbFound)
            {
                XtraMessageBox.Show("Não foi possivel aplicar configuração. Sem conexão com a máquina.", "Erro");
                return;
            }

            // An empty field is refused here, as a cm entry already is by ConverteUnidade; passed
            // on, the diameter would stay 0 and an infinite axis value would be reported applied.
            if (txtDiametro.Text == "")
            {
                XtraMessageBox.Show("Não foi possivel aplicar configuração. Informe o diâmetro.", "Erro");
                return;
            }

            // The catch below handles parse failures from ConverteUnidade, such as non-numeric
            // text in cm mode; AtualizaParametrosEixoRotativo catches its own errors and reports
            // them itself.
            try
            {
                //  convert from input unit to mm
                string diametroConvertida = ConverteUnidade(txtDiametro.Text, _unidadeEixo, UnidadeEixo.mm);

                string diametroAtualizado, circunferenciaAtualizada;
                // A failure is already shown, and the stored diameter is kept.
                if (!AtualizaParametrosEixoRotativo(out diametroAtualizado, out circunferenciaAtualizada, diametroConvertida))
                    return;

                // guarda o diâmetro em MM no banco de dados
                TelraVik.DueConfiguration.Values.RotaryAxisDiameter = diametroAtualizado;
                // saveUsrSettings writes the diameter set just above together with all other
                // editor values.
                saveUsrSettings();

                // Refreshing the editors afterwards redraws them from the stored parameters.
                RefreshMachineParamsUi();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao tentar converter unidade: " + ex.Message);
            }
        }

        /// <summary>
        /// Same as bPronto_Click but driven by the circumference; the diameter is derived from it,
        /// and that diameter is what ends up stored.
        /// </summary>
        private void bPronto2_Click(object sender, EventArgs e)
        {
            if (!EltaToApiEsp32.Connected && !FlowUsbConnection.UsbFound)
            {
                XtraMessageBox.Show("Não foi possivel aplicar configuração. Sem conexão com a máquina.", "Erro");
                return;
            }

            // An empty circumference is refused here; passed on, both inputs would be empty and
            // the diameter would stay 0.
            if (txtCircunferencia.Text == "")
            {
                XtraMessageBox.Show("Não foi possivel aplicar configuração. Informe a circunferência.", "Erro");
                return;
            }

            try
            {
                //  convert from input unit to mm
                var circunferenciaConvertida = ConverteUnidade(txtCircunferencia.Text, _unidadeEixo, UnidadeEixo.mm);

                string diametroAtualizado, circunferenciaAtualizada;
                // The diameter argument is left empty so the helper takes the circumference
                // branch.
                if (!AtualizaParametrosEixoRotativo(out diametroAtualizado, out circunferenciaAtualizada, "", circunferenciaConvertida))
                    return;

                // guarda o diâmetro em MM no banco de dados
                TelraVik.DueConfiguration.Values.RotaryAxisDiameter = diametroAtualizado;
                // The configuration is written even though only the diameter was set above; the
                // circumference itself is not stored here.
                saveUsrSettings();

                RefreshMachineParamsUi();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao tentar converter unidade: " + ex.Message);
            }
        }

        /// <summary>
        /// Converts numeric text between the two axis units and returns it as text. Commas are
        /// turned into points first, so "3,5" cm to mm gives 35 and "80" mm to cm gives 8. When
        /// both units are equal, only the comma replacement is applied and nothing is parsed.
        /// </summary>
        private string ConverteUnidade(string textInput, UnidadeEixo unidadeAtual, UnidadeEixo unidadeDesejada)
        {
            // A null input yields an empty string rather than an exception.
            if (textInput == null)
                return "";

            // Parsing uses the invariant culture, so the decimal separator must be a point by the
            // time float.Parse runs.
            textInput = textInput.Replace(",", ".");
            if (unidadeAtual == unidadeDesejada)
                return textInput;

            float value;
            switch (unidadeDesejada)
            {
                // Converting to mm assumes the source is cm and multiplies by 10; converting to cm
                // divides by 10. Any other target returns the text unchanged.
                case UnidadeEixo.mm:
                    value = float.Parse(textInput, CultureInfo.InvariantCulture);
                    value = value * 10f;
                    // The result is formatted with the current culture, so it may contain a comma
                    // again; AtualizaParametrosEixoRotativo replaces commas before parsing for
                    // that reason.
                    return value.ToString();
                case UnidadeEixo.cm:
                    value = float.Parse(textInput, CultureInfo.InvariantCulture);
                    value = value / 10f;
                    return value.ToString();
                default:
                    return textInput;
            }
        }

        /// <summary>
        /// Takes either a diameter or a circumference in mm as text, derives the other through π,
        /// computes steps per mm and sends it with EltaToApiEsp32.Change102. It returns true with
        /// both values as text, or false with both outputs empty and an optional error message; it
        /// throws nothing.
        /// </summary>
        private bool AtualizaParametrosEixoRotativo(out string diametroAtualizado, out string circunferenciaAtualizada, string novoDiametro = "", string novaCircunferencia = "", bool showMsg = true)
        {
            try
            {
                float stepsPerMm = 0;
                float circunferencia = 0;
                float diametro = 0;
                // The diameter takes precedence: when both are given, the circumference argument
                // is ignored and recomputed from the diameter.
                if (novoDiametro != "")
                {
                    novoDiametro = novoDiametro.Replace(",", ".");
                    diametro = float.Parse(novoDiametro, CultureInfo.InvariantCulture);
                    // Example: a diameter of 80 mm gives a circumference of 80 × π ≈ 251.33 mm.
                    circunferencia = (float)(diametro * Math.PI);
                    novaCircunferencia = circunferencia.ToString();

                }
                else if (novaCircunferencia != "")
                {
                    novaCircunferencia = novaCircunferencia.Replace(",", ".");
                    // Example: a circumference of 251.33 mm gives a diameter of about 80 mm.
                    circunferencia = float.Parse(novaCircunferencia, CultureInfo.InvariantCulture);
                    diametro = (float)(circunferencia / Math.PI);
                    novoDiametro = diametro.ToString();
                }

                // Steps per mm is 3200 divided by the circumference; for an 80 mm diameter that is
                // 3200 / 251.33 ≈ 12.73. A zero diameter yields an infinite value because float
                // division does not throw.
                stepsPerMm = (float)((3200) / (Math.PI * diametro));

                // The value is formatted with the current culture before it is sent, so the
                // decimal separator depends on the system's regional settings.
                EltaToApiEsp32.Change102(stepsPerMm.ToString());
                // The message converts both values from mm back to the user's unit, so a cm user
                // sees 8 for an 80 mm diameter.
                if (showMsg)
                    DevExpress.XtraEditors.XtraMessageBox.Show($"Valores do diâmetro ({ConverteUnidade(novoDiametro, UnidadeEixo.mm, this._unidadeEixo)} {this._unidadeEixo.ToString()}) e da circunferência ({ConverteUnidade(novaCircunferencia, UnidadeEixo.mm, this._unidadeEixo)} {this._unidadeEixo.ToString()}) do eixo atualizados com sucesso.", "Sucesso");
                // The outputs hold the mm text exactly as computed or typed, with a point or
                // current-culture separator depending on the branch.
                diametroAtualizado = novoDiametro;
                circunferenciaAtualizada = novaCircunferencia;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, from parsing or from Change102, lands here; the outputs are
                // cleared so callers can rely on them being assigned.
                if (showMsg)
                    DevExpress.XtraEditors.XtraMessageBox.Show("Não foi possivel aplicar configuração. Erro: " + ex.Message);
                diametroAtualizado = "";
                circunferenciaAtualizada ="";
                return false;
            }
        }

        /// <summary>
        /// Reads the quick-fire power, checks it is an integer from 1 to 1000, stores it and saves
        /// the configuration; nothing is sent to the machine here.
        /// </summary>
        private void bDisparo_Click(object sender, EventArgs e)
        {
            int potencia;
            if (Int32.TryParse(txtPotencia.Text, out potencia))
            {
                // Bounds are inclusive: 1 and 1000 are accepted, 0 and 1001 are refused before
                // anything is stored.
                if (potencia < 1 || potencia > 1000)
                {
                    XtraMessageBox.Show("Por favor, entre com um valor de 1 a 1000.", "Erro");
                    return;
                }

                TelraVik.DueConfiguration.Values.PotenciaDisparo = potencia;
                // saveUsrSettings also writes every other editor value shown on the form, not only
                // this power.
                saveUsrSettings();

                DevExpress.XtraEditors.XtraMessageBox.Show("Valor da potência do disparo rápido atualizado para " + txtPotencia.Text + ".", "Sucesso");
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Valor da potência é inválido.", "Erro");
            }
        }
    }
}
