/*
 * Holds one client socket, a receive buffer sized from BUFFER_SIZE when constructed, and a
 * StringBuilder for received text; changing BUFFER_SIZE affects only later instances.
 */
using System.Net.Sockets;
using System.Text;

namespace Solrofen.Utils {
    public class StateObject {
        // Client socket.
        public Socket workSocket;
        // Size of receive buffer.
        public static int BUFFER_SIZE = 512;
        // Receive buffer.
        public byte[] buffer;
        // Received data string.
        public StringBuilder sb = new StringBuilder();

        public StateObject() {
            buffer = new byte[BUFFER_SIZE];
        }
    }
}
