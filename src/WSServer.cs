using System.Runtime.Serialization.Json;

namespace Solrofen.Utils
{
    public class WSServer
    {
        static object _plock = new object();
        static int _pcnt = 0;
        static public int PCount
        {
            get
            {
                return _pcnt;
            }
        }
        static object _mlock = new object();
        static int _mcnt = 0;
        static public int MCount
        {
            get
            {
                return _mcnt;
            }
        }
        public static Logger Log = null;

        protected static Handler _mouse = null;
        protected static Handler _gamepad = null;
        protected static Handler _keyboard = null;
        protected static Handler _screen = null;
        protected static Handler _main = null;

        static public Handler GetMouse()
        {
            return _mouse;
        }
        static public Handler GetGamepad()
        {
            return _gamepad;
        }
        static public Handler GetKeyboard()
        {
            return _keyboard;
        }
        static public Handler GetScreen()
        {
            return _screen;
        }

        static public Handler GetMainHandler()
        {
            return _main;
        }

        static public void AddPlayer()
        {
            lock (_plock)
            {
                if (_pcnt >= 1)
                {
                    throw new SolrofenException("Over Max Connections(P)", _main);
                }
                _pcnt++;
            }
        }
        static public void AddMoniter()
        {
            lock (_mlock)
            {
                if (_mcnt >= 1)
                {
                    throw new SolrofenException("Over Max Connections(M)", _main);
                }
                _mcnt++;
            }
        }
        static public void MinusPlayer()
        {
            lock (_plock)
            {
                _pcnt--;
            }
        }
        static public void MinusMoniter()
        {
            lock (_mlock)
            {
                _mcnt--;
            }
        }
        static public void ResetCount()
        {
            lock (_plock)
            {
                _pcnt = 0;
            }
            lock (_mlock)
            {
                _mcnt = 0;
            }
        }
    }
}
