/*
 * Carries an error text plus at most one place to report it, a Handler or a single ClientPoint,
 * each set by its own constructor. SendMessage wraps the text in an Error-level Messages and sends
 * "#SMG#:::" followed by the message string to every client of the handler, or to the one client
 * only while its status is Open; with no target it does nothing, and send failures are swallowed.
 */
using System;
using Solrofen.Utils;

namespace Solrofen.Utils
{
    class SolrofenException : Exception
    {
        Handler _handler;
        ClientPoint _client;

        public SolrofenException(string message, ClientPoint client = null)
            : base(message)
        {
            _client = client;
        }
        public SolrofenException(string message,Handler handler = null)
            : base(message)
        {
            _handler = handler;
        }
        public SolrofenException(string message)
            : base(message)
        {
        }
        public void SendMessage()
        {
            if (_handler == null && _client == null)
            {
                return;
            }
            Messages m = new Messages(this.Message, "error", Messages.MessageLevel.Error);
            m.OkButton = false;
            m.NoButton = false;
            m.CancelButton = true;
            m.CancelButtonName = "Close";
            // Besides restating the constructor's button defaults, this gives the Close button the
            // command Close.
            m.CancelButtonCommand = "Close";
            string proto = WebsocketKeys.SYS_MESSAGE + WebsocketKeys.KEY_MERGER + m.ToMessageString();
            try
            {
                if (_handler != null)
                {
                    _handler.Boardcast(proto, ClientPoint.PlayerType.All);
                }
                else if (_client != null)
                {
                    if (_client.Status == ConnectStatus.Open)
                    {
                        _client.Send(proto, ClientPoint.PlayerType.Self);
                    }
                }

            }
            catch
            {
                //実行させない
            }
        }

    }
}
