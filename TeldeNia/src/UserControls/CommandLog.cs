using System.Windows.Forms;
using DevExpress.XtraEditors;
using TeldeNia.LaserGRBL;

namespace TeldeNia.UserControls
{
    /// <summary>
    /// The terminal's log: what goes to and comes from the machine, over USB (GrblCore) or over the
    /// WebSocket.
    /// </summary>
    public class CommandLog : XtraUserControl
    {
        private readonly ListBox _list = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true };
        private GrblCore _core;
        private bool _webSocket;

        public CommandLog()
        {
            Controls.Add(_list);
        }

        /// <summary>
        /// Shows the USB core's lines from now on. The USB scan calls this from its own thread on
        /// every try, with the same core, so the core's event is taken only once.
        /// </summary>
        public void SetCom(GrblCore core)
        {
            if (_core != null)
                _core.LineLogged -= AddComLine;
            _core = core;
            _core.LineLogged += AddComLine;
            _webSocket = false;
        }

        public void SetWebSocket(bool active)
        {
            _webSocket = active;
        }

        public void AddWsMsgToList(string msg)
        {
            if (!_webSocket)
                return;
            AddLine(msg);
        }

        /// <summary>
        /// Raised on the core's reader thread: the line is added on the UI thread, through the
        /// window when this tab has not been shown yet.
        /// </summary>
        private void AddComLine(string line)
        {
            Control ui = IsHandleCreated ? this : TopLevelControl;
            if (_webSocket || ui == null || !ui.IsHandleCreated)
                return;
            ui.BeginInvoke(new MethodInvoker(() => AddLine(line)));
        }

        private void AddLine(string line)
        {
            _list.Items.Add(line);
            _list.TopIndex = _list.Items.Count - 1;
        }
    }
}
