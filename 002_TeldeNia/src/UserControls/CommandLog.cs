using System.Windows.Forms;
using DevExpress.XtraEditors;
using TeldeNia.LaserGRBL;

namespace TeldeNia.UserControls
{
    /// <summary>
    /// Registro do terminal: o que vai e vem da máquina, pela USB (GrblCore) ou pelo WebSocket.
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

        public void SetCom(GrblCore core)
        {
            _core = core;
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
            _list.Items.Add(msg);
            _list.TopIndex = _list.Items.Count - 1;
        }
    }
}
