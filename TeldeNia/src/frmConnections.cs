/*
 * Keeps the list of known devices (name, IP, status and whether each is connected) in a one-table
 * DataSet that is bound to the grid and saved to connections.xml in the temp folder after most
 * changes. Devices reach the table from the search threads through OnDeviceFound, from a
 * background loop that re-tests each IP, and from a two-second timer that picks up the USB-linked
 * machine. Most of these paths can end in ConnectNewDevice, which tests the IP and, through
 * MakeConnection, marks a single row connected and informs EltaToApiEsp32 and the toolbar. Work
 * arriving on other threads is passed to a UI thread with Invoke before the table is touched, so
 * RefToFrmToolbar needs to be set before StartSearchThreads. A second timer keeps the USB
 * section's COM port list current.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Management.Instrumentation;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TeldeNia.Globals;
using TeldeNia.Interfaces;
using TeldeNia.Services;

namespace TeldeNia
{
    public partial class frmConnections : XtraForm, IConnectionListener
    {

        /// <summary>
        /// Referência para o formulário principal (frmToolbar)
        /// </summary>
        public frmToolbar RefToFrmToolbar { get; set; }

        /// <summary>
        /// Created in the constructor with the shared DataSet and this form as the listener, so the
        /// searches it runs report back through OnDeviceFound.
        /// </summary>
        private readonly ConnectionHandler mConnectionHandler;
        /// <summary>
        /// Holds the single table made by CreateConnectionsTable; every method reads it as
        /// Tables[0].
        /// </summary>
        private readonly DataSet ds = new DataSet();
        /// <summary>
        /// The list is stored in the user's temp folder, so it survives restarts only as long as
        /// that folder is kept.
        /// </summary>
        private readonly string xmlFilename = System.IO.Path.GetTempPath() + "connections.xml";
        /// <summary>
        /// IP of the device last connected by MakeConnection. While it is empty, ConnectNewDevice
        /// connects without asking even when permission was requested.
        /// </summary>
        private string lastConnection = "";
        /// <summary>
        /// IPs the user declined in the reconnect prompt; they are kept only in memory for the life
        /// of this form.
        /// </summary>
        private readonly List<string> rejectedDevices = new List<string>();
        /// <summary>
        /// Set while the reconnect prompt is showing so that a second prompt is not stacked on it.
        /// </summary>
        private bool isRequestNewDeviceOpen = false;
        /// <summary>
        /// Starts true; timerCheckConnInfo_Tick names the Esp32 row only while this is true, and
        /// resets it to true when neither the Esp32 nor USB link is up.
        /// </summary>
        private bool _getApSsid = true;
        /// <summary>
        /// Created once per form and never replaced, so after CancelSearchThreads a later
        /// StartSearchThreads starts a check loop that exits at once.
        /// </summary>
        private CancellationTokenSource _tokenSource = new CancellationTokenSource();

        public frmConnections()
        {
            // Must run first, because CreateConnectionsTable binds the table to gridConnections.
            InitializeComponent();
            CreateConnectionsTable();
            // The table has to exist before the handler receives the DataSet.
            mConnectionHandler = new ConnectionHandler(ds, this);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // RejectChanges rolls the table back to its state at the last AcceptChanges, undoing
            // grid edits and deletions made since then.
            Hide();
            ds.RejectChanges();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Only Yes applies the changes; No and Cancel both leave the edits pending in the
            // table.
            var dr = XtraMessageBox.Show("Deseja realmente fazer essas alteções?", "Confirme", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);

            if (dr == DialogResult.Yes)
            {
                foreach (DataRow o in ds.Tables[0].Rows)
                {
                    if (o.RowState == DataRowState.Added)
                    {
                        // A row typed into the grid is connected to right away. ConnectNewDevice
                        // returns at its first await, so the loop and the save below finish before
                        // its connection test does, and it saves again when done.
                        ConnectNewDevice(o);
                        continue;             
                    }
                    else if (o.RowState == DataRowState.Deleted)
                    {
                        try
                        {
                            // A deleted row throws if its current values are read, so the Original
                            // version is used to learn whether it was the connected device.
                            bool wasConnected = (bool)o["Connected", DataRowVersion.Original];

                            if (wasConnected)
                            {
                                // Removing the connected device also drops the link and tells the
                                // toolbar; any failure here, such as an unreadable value, is
                                // ignored and the loop moves on.
                                EltaToApiEsp32.SetDisconnected();
                                RefToFrmToolbar.OnChangeConnectionState(false);
                            }
                        }
                        catch
                        {

                        }
                    }
                }

                // Commits the pending changes, which removes deleted rows for good, before the
                // list is written to the file.
                ds.AcceptChanges();
                ds.WriteXml(xmlFilename);
            }
        }

        private void BtnConnect_Click(object sender, EventArgs e)
        {
            //Desconecta para poder alterar a conexão
            EltaToApiEsp32.SetDisconnected(false);
            RefToFrmToolbar.OnChangeConnectionState(false);

            // Grid row handles are turned into table rows by the view, so a sorted or filtered
            // list still connects the selected device.
            var selectedRows = grid.GetSelectedRows();

            // With nothing selected the device stays disconnected, since the disconnect above has
            // already run.
            if (selectedRows.Length > 0)
            {
                var row = grid.GetDataRow(selectedRows[0]);
                ConnectNewDevice(row);
            }
        }

        /// <summary>
        /// Only a close started by the user is turned into a hide, so this instance keeps its table
        /// and searches; other close reasons close the form normally.
        /// </summary>
        private void FrmConnections_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>
        /// Tests the row's IP, then connects it, asks first, or marks it Offline, and finally names
        /// the row and saves the list. It may be resumed on a pool thread after the await, which is
        /// why each table change checks InvokeRequired.
        /// </summary>
        private async void ConnectNewDevice(DataRow rowConnected, bool requestUserPermission = false)
        {
            string ip = "0.0.0.0";

            try
            {
                // A deleted row or a missing Ip column makes this read throw; the method then
                // returns without changing or saving anything.
                ip = rowConnected["Ip"].ToString();
            }
            catch
            {
                return;
            }

            if (await EltaToApiEsp32.TestConnection(ip))
            {
                // A prompt is shown only when permission was requested and a different device was
                // connected before. For example, with lastConnection "A", a reachable "B" asks
                // first, while "A" itself, or any IP when lastConnection is empty, connects
                // directly.
                if (requestUserPermission && !string.IsNullOrEmpty(lastConnection) && ip != lastConnection)
                {
                    // A refused IP is remembered for the life of this form and is never offered
                    // again. While a prompt is showing, another device is neither asked for nor
                    // connected.
                    if (!rejectedDevices.Contains(ip) && !isRequestNewDeviceOpen)
                    {
                        isRequestNewDeviceOpen = true;
                        string name = rowConnected["Name"].ToString();

                        var dr = XtraMessageBox.Show("Sua conexão foi perdida. Deseja conectar com o dispositivo " + name + "?", "Confirme", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (dr == DialogResult.Yes)
                        {
                            MakeConnection(rowConnected);
                        }
                        else
                        {
                            rejectedDevices.Add(ip);
                        }

                        // If the prompt was skipped because the IP was refused or another prompt
                        // was open, the row is left as it was, neither connected nor marked
                        // Offline.
                        isRequestNewDeviceOpen = false;
                    }
                }
                else
                {
                    MakeConnection(rowConnected);
                }
            }
            else
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        rowConnected["Connected"] = false;
                        rowConnected["State"] = "Offline";
                    }));
                }
                else
                {
                    rowConnected["Connected"] = false;
                    rowConnected["State"] = "Offline";      
                }
            }

            // Runs on every outcome, so the row is named if it matches the active device and the
            // file is rewritten even when nothing changed.
            if(InvokeRequired)
            {
                Invoke(new MethodInvoker(() => {
                    SetMachineNumber(rowConnected);
                    ds.AcceptChanges();
                    ds.WriteXml(xmlFilename);
                }));
            }
            else
            {
                SetMachineNumber(rowConnected);
                ds.AcceptChanges();
                ds.WriteXml(xmlFilename);
            }
            
        }

        
        /// <summary>
        /// Clears Connected on every row before setting it on the chosen one, which keeps at most
        /// one row marked connected. The link and the toolbar are updated only after the table, and
        /// any exception abandons the whole step silently.
        /// </summary>
        private void MakeConnection(DataRow rowConnected)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() => {
                        foreach (DataRow o in ds.Tables[0].Rows)
                        {
                            o["Connected"] = false;
                        }

                        rowConnected["Connected"] = true;
                        rowConnected["State"] = "Online";
                    }));
                }
                else
                {
                    foreach (DataRow o in ds.Tables[0].Rows)
                    {
                        o["Connected"] = false;
                    }

                    rowConnected["Connected"] = true;
                    rowConnected["State"] = "Online";
                }

                // Remembered so that a later search finding a different device asks the user
                // before switching.
                lastConnection = rowConnected["Ip"].ToString();
                EltaToApiEsp32.SetConnected(rowConnected["Ip"].ToString());
                RefToFrmToolbar.OnChangeConnectionState(true);
            }
            catch (Exception)
            {

            }
        }
        
        /// <summary>
        /// Adds an unknown IP as a row in the column order Name, Ip, State, Connected, then decides
        /// whether to connect. The configured MachineIp is connected without asking unless it is
        /// already the active IP; any other device is connected, with a prompt when needed, only
        /// while nothing is connected.
        /// </summary>
        private void AddDeviceToConnectionsTable(string deviceIp)
        {
            var rowFounded = FindRowByIp(deviceIp);

            if (rowFounded == null)
            {
                //Adiciona linha na tabela
                object[] values = { "", deviceIp, "", EltaToApiEsp32.Ip == deviceIp };


                if(InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        ds.Tables[0].Rows.Add(values);
                        ds.AcceptChanges();
                        ds.WriteXml(xmlFilename);
                    }));
                }
                else
                {
                    ds.Tables[0].Rows.Add(values);
                    ds.AcceptChanges();
                    ds.WriteXml(xmlFilename);
                }
                

                // Rows.Add appends, so the last row is the one just added.
                var lastRow = ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1];

                if (deviceIp == Properties.Settings.Default.MachineIp) //Controladora LaserAPI
                {
                    if (EltaToApiEsp32.Ip != Properties.Settings.Default.MachineIp)
                    {
                        ConnectNewDevice(lastRow);
                    }

                    return;
                }
                else if(!EltaToApiEsp32.Connected) //Controladora EspApi ou desconhecida
                {
                    ConnectNewDevice(lastRow,true);
                }
                else
                {
                    // A device found while another is connected is only named, which happens if it
                    // is the active or USB-reported IP.
                    SetMachineNumber(lastRow);
                }
            }
            else
            {
                // For a known row, the configured machine wins over whatever is active; other
                // known devices are tried only while nothing is connected.
                if(EltaToApiEsp32.Ip != Properties.Settings.Default.MachineIp && deviceIp == Properties.Settings.Default.MachineIp)
                {
                    ConnectNewDevice(rowFounded);
                }
                else if(!EltaToApiEsp32.Connected)
                {
                    ConnectNewDevice(rowFounded, true);
                }
            }
        }

        /// <summary>
        /// Writes the access point name from TelraVik.MachineInfo into the Name of the row whose IP
        /// is the active Esp32 IP or the USB-reported IP, then saves. Nothing happens when either
        /// name or IP is empty, and errors are ignored.
        /// </summary>
        private void SetMachineNumber(DataRow row)
        {
            var machineNumber = TelraVik.MachineInfo.apSsid;

            if (machineNumber == "") return;
            if (row["Ip"].ToString() == "") return;

            if (row["Ip"].ToString() != EltaToApiEsp32.Ip
                && row["Ip"].ToString() != TelraVik.MachineInfo.ip) return;

            try
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        row["Name"] = machineNumber;
                        ds.AcceptChanges();
                        ds.WriteXml(xmlFilename);
                    }));
                }
                else
                {
                    row["Name"] = machineNumber;
                    ds.AcceptChanges();
                    ds.WriteXml(xmlFilename);
                }
            }
            catch { }
        }

        private void CreateConnectionsTable()
        {
            try
            {
                // Columns are added in the order Name, Ip, State, Connected;
                // AddDeviceToConnectionsTable builds its rows by position and depends on this
                // order.
                ds.Tables.Add("EltatoConnections");
                ds.Tables[0].Columns.Add("Name", typeof(string));
                ds.Tables[0].Columns.Add("Ip", typeof(string));
                ds.Tables[0].Columns.Add("State", typeof(string));
                ds.Tables[0].Columns.Add("Connected", typeof(bool));

                try
                {
                    ds.ReadXml(xmlFilename);
                }
                catch
                {
                    // When the file cannot be read, for example on first run, the empty table is
                    // written out and read back so the file exists from then on.
                    ds.WriteXml(xmlFilename);
                    ds.ReadXml(xmlFilename);
                };

                gridConnections.DataSource = ds.Tables[0];
                // Accepting the loaded rows leaves them Unchanged, which gives them the Original
                // version that FindRowByIp reads.
                ds.AcceptChanges();
            }
            catch
            {
                MessageBox.Show("Erro ao criar tabela padrão de conexão!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs a background loop that, while the table has unaccepted changes, tests every row's
        /// IP every five seconds plus the test time, marking rows Online or Offline on the
        /// toolbar's UI thread and connecting where allowed. Its token is also added to
        /// Program.SearchTasksTokens.
        /// </summary>
        private void CheckDevicesConnection()
        {
            new TaskFactory().StartNew(async () =>
            {
                // Ends once CancelSearchThreads has cancelled the loop's token.
                while (!_tokenSource.Token.IsCancellationRequested)
                {
                    // Rows are tested only while there are pending changes; since most paths call
                    // AcceptChanges, the loop is otherwise idle.
                    if (ds.HasChanges())
                    {
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            var row = ds.Tables[0].Rows[i];

                            bool isOnline = await EltaToApiEsp32.TestConnection(row["Ip"].ToString());

                            if (isOnline)
                            {
                                RefToFrmToolbar.Invoke(new MethodInvoker(() =>
                                {
                                    try
                                    {
                                        row["State"] = "Online";
                                        EltaToApiEsp32.SetConnected(row["Ip"].ToString());
                                    }
                                    catch { }
                                }));

                                // The configured machine is connected without a prompt; other
                                // devices only while no row is marked connected, and then with a
                                // prompt.
                                if (row["Ip"].ToString() == Properties.Settings.Default.MachineIp)
                                {
                                    //Controladora LaserApi
                                    ConnectNewDevice(row);
                                }
                                else
                                {
                                    //Controladora Esp32Api ou Desconhecida

                                    if (!CheckIfConnected())
                                    {
                                        ConnectNewDevice(row, true);
                                    }
                                }

                                RefToFrmToolbar.Invoke(new MethodInvoker(() => {
                                    ds.AcceptChanges();
                                    ds.WriteXml(xmlFilename);
                                }));
                            }
                            else
                            {
                                RefToFrmToolbar.Invoke(new MethodInvoker(() =>
                                {
                                    try
                                    {
                                        row["State"] = "Offline";
                                        row["Connected"] = false;
                                    }
                                    catch { }
                                }));
                            }
                        }
                    }

                    Thread.Sleep(5000);
                }

            }, _tokenSource.Token);

            Program.SearchTasksTokens.Add(_tokenSource);
        }


        /// <summary>
        /// Matches on the Original IP, so rows added since the last AcceptChanges are skipped (they
        /// have no Original version), while deleted but unsaved rows still match. An IP edited in
        /// the grid is matched by its old value until accepted.
        /// </summary>
        private DataRow FindRowByIp(string deviceIp)
        {
            foreach (DataRow o in ds.Tables[0].Rows)
            {
                if (o.RowState != DataRowState.Added)
                {
                    if (o["Ip", DataRowVersion.Original].ToString() == deviceIp)
                    {
                        return o;
                    }
                };
            }

            return null;
        }


        /// <summary>
        /// A null Connected cell is skipped because casting DBNull to bool would throw; any true
        /// row makes the result true.
        /// </summary>
        private bool CheckIfConnected()
        {
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                var row = ds.Tables[0].Rows[i];

                if (!row.IsNull("Connected"))
                {
                    if ((bool)row["Connected"])
                    {
                        return true;
                    }
                }           
            }

            return false;
        }

        /// <summary>
        /// Invoke blocks the calling search thread until the row is handled.
        /// </summary>
        public void OnDeviceFound(string deviceIp)
        {
            // The searches report from their own threads. The table is changed on the toolbar's
            // UI thread, one device at a time.
            RefToFrmToolbar.Invoke(new MethodInvoker(() => AddDeviceToConnectionsTable(deviceIp)));
        }

        public void StartSearchThreads()
        {
            // All three searches report through OnDeviceFound; CheckDevicesConnection is started
            // after them and shares this form's token.
            mConnectionHandler.SearchDevicesUsb();
            mConnectionHandler.SearchDevicesCableAP();
            mConnectionHandler.SearchDevicesRecursevly();
            CheckDevicesConnection();
        }

        public void CancelSearchThreads()
        {
            // Stops the check loop at its next pass and then the handler's searches.
            _tokenSource.Cancel();
            mConnectionHandler.CancelTokens();
        }

        private void timerCheckConnInfo_Tick(object sender, EventArgs e)
        {      
            // A non-empty MachineInfo IP is treated as a live USB link: its port is shown, and the
            // device is added to the list or named if it is already there.
            if (TelraVik.MachineInfo.ip != "" && TelraVik.MachineInfo.ip != null)
            {
                //Atualiza a porta COM do cabo USB
                lblUsbCom.Text = FlowUsbConnection.PortName;
                var row = FindRowByIp(TelraVik.MachineInfo.ip);

                if (row == null)
                {
                    AddDeviceToConnectionsTable(TelraVik.MachineInfo.ip);
                }
                else
                {
                    SetMachineNumber(row);
                }
            }
            else
            {
                lblUsbCom.Text = "Sem conexão";
            }

            if(EltaToApiEsp32.Connected && _getApSsid)
            {
                var row = FindRowByIp(EltaToApiEsp32.Ip);

                if (row != null)
                {
                    SetMachineNumber(row);
                }
            }

            // With no Esp32 link and no USB device, the flag is reset so the Esp32 row is named
            // again after the next connection.
            if (!EltaToApiEsp32.Connected && !FlowUsbConnection.UsbFound) {
                _getApSsid = true;
            }
        }

        private void grid_RowDeleting(object sender, DevExpress.Data.RowDeletingEventArgs e)
        {
            try
            {
                // Deleting the connected row is refused. If the cell is null or the row cannot be
                // read, the cast throws, the catch swallows it and the deletion goes ahead.
                if ((bool)grid.GetDataRow(e.RowHandle)["Connected"])
                {
                    e.Cancel = true;
                    XtraMessageBox.Show("Por favor, desconecte da sua máquina antes de deletar esta linha da lista.", "Erro");

                }
            }
            catch
            {

            }

            // This runs before the grid removes the row, so the accept and save here cover earlier
            // pending edits, not this deletion, which stays pending until Save or Cancel.
            ds.AcceptChanges();
            ds.WriteXml(xmlFilename);
        }

        private void btnConectarUsb_Click(object sender, EventArgs e)
        {
            string portName = cmbUsbCom.SelectedItem?.ToString();

            if (cmbUsbCom.SelectedIndex == -1) return;

            // Choosing the port already in use does nothing, so the current link is not dropped.
            if (portName == FlowUsbConnection.PortName) return;

            // The old port is closed before the new one is opened.
            FlowUsbConnection.PortDisconnect();

            FlowUsbConnection.ConnectToUsbPort(portName, true);
            
        }

        private void frmConnections_Load(object sender, EventArgs e)
        {
            // Fills the port list once when the form first loads; the timer keeps it current
            // afterwards.
            CheckUsbComList();
        }

        private void timerCheckUsbComList_Tick(object sender, EventArgs e)
        {
            // Refreshing clears and refills the items, so it is skipped while the form is hidden
            // or the dropdown is open, where it would disturb the user's choice.
            if (!this.Visible) return;
            if (cmbUsbCom.IsPopupOpen) return;

            CheckUsbComList();
        }

        /// <summary>
        /// Rebuilds the combo from the serial ports now present and puts back the previous
        /// selection, so a chosen COM3 stays selected while COM3 is still listed.
        /// </summary>
        private void CheckUsbComList()
        {
            string[] connectedPorts = SerialPort.GetPortNames();
            var currentItem = cmbUsbCom.SelectedItem;

            cmbUsbCom.Properties.Items.Clear();

            if (connectedPorts == null) return;

            try
            {
                for (int i = 0; i < connectedPorts.Length; i++)
                {
                    cmbUsbCom.Properties.Items.Add(connectedPorts[i]);
                }

                cmbUsbCom.SelectedItem = currentItem;
            }
            catch
            {

            }
        }
    }
}
