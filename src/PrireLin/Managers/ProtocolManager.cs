using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text.Json;

namespace PrireLin.Managers
{
    /// <summary>
    /// 协议管理 / keeps the protocol commands and sends messages to the game server
    /// </summary>
    public class ProtocolManager
    {
        public static ProtocolManager instance = new ProtocolManager();

        private static JsonSerializerOptions _jsonOptions = new JsonSerializerOptions() { IncludeFields = true };
        private Dictionary<int, PushLogCmd> _commands = new Dictionary<int, PushLogCmd>();
        private BinaryWriter _writer;

        public void AddCommand(PushLogCmd cmd)
        {
            _commands[cmd.code] = cmd;
        }

        /// <summary>
        /// Called by the game at start with its own server settings.
        /// </summary>
        public void Connect(string host, int port)
        {
            _writer = new BinaryWriter(new TcpClient(host, port).GetStream());
        }

        /// <summary>
        /// One message: the protocol code, then the message as JSON text.
        /// </summary>
        public static void Send(int code, object msg)
        {
            instance._writer.Write(code);
            instance._writer.Write(JsonSerializer.Serialize(msg, msg.GetType(), _jsonOptions));
            instance._writer.Flush();
        }
    }
}
