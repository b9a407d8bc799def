using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using PrireLin.Managers;
using UnityEngine;
using Xunit;

// The tests share JZLog's, Scene's and the console's static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JZLogTests
{
    [Fact]
    public void LogsToConsoleOnlyInDebugBuild()
    {
        JZLog.InitPushLog(0); // code 0 turns off the push that another test may have turned on
        var console = new StringWriter();
        Console.SetOut(console);
        Console.SetError(console);
        Action logEach = () =>
        {
            JZLog.Log("log");
            JZLog.LogWarning("warning");
            JZLog.LogError("error");
            JZLog.LogException(new Exception("exception"));
        };

        logEach();
        Assert.Equal("log\nwarning\nerror\nSystem.Exception: exception\n", console.ToString());
        // Restored below so later tests still log to the console.
        Debug.isDebugBuild = false;
        logEach();
        Debug.isDebugBuild = true;
        Assert.Equal("log\nwarning\nerror\nSystem.Exception: exception\n", console.ToString());
    }

    [Fact]
    public void PushesEachRecentErrorOnceAfterInit()
    {
        // Port 0 lets the OS pick a free port.
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        ProtocolManager.instance.Connect("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
        var stream = server.AcceptTcpClient().GetStream();
        // Makes a missing push fail after 5 seconds instead of hanging.
        stream.ReadTimeout = 5000;
        var reader = new BinaryReader(stream);
        Action<string> assertPushed = log =>
        {
            Assert.Equal(42, reader.ReadInt32());
            Assert.Equal("{\"log\":\"" + log + "\"}", reader.ReadString());
        };

        // Logged before InitPushLog, so never pushed; the first read must be "a".
        JZLog.LogError("before init");
        JZLog.InitPushLog(42);
        JZLog.LogError("a");
        assertPushed("a");
        JZLog.LogException(new Exception("b"));
        assertPushed("System.Exception: b");

        // A recent repeat is not pushed, so the next read is "1"; after four new errors "a" counts
        // as new again.
        JZLog.LogError("a");
        for (var i = 1; i <= 4; i++)
        {
            JZLog.LogError(i);
            assertPushed(i.ToString());
        }
        JZLog.LogError("a");
        assertPushed("a");

        // Pushed text is cut to 250 characters.
        JZLog.LogError(new string('x', 300));
        assertPushed(new string('x', 250));

        JZLog.LogError("c", null);
        assertPushed(" - c");
        JZLog.LogException(new Exception("d"), null);
        assertPushed(" - System.Exception: d");
        JZLog.LogError(null);
        assertPushed("");
        server.Stop();
    }
}
