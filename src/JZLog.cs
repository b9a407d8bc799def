/*
 * Wraps Unity's Debug logging so that console output appears only in debug builds, while errors
 * and exceptions are also sent to a server once InitPushLog has stored a nonzero protocol code.
 * Forwarded text is converted to a string, cut to MAXCHARCOUNTEACHLOG characters and skipped if it
 * matches one of the last CACHELOGCOUNT distinct messages. Plain logs and warnings are never
 * forwarded.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// 自定义日志 / 使用方法和Debug.Log完全相同即可
/// JZLog.Log("asdfa");
/// </summary>
public class JZLog
{
    /// <summary>
    /// Zero means forwarding is off: PushLog sends nothing until InitPushLog stores a nonzero code,
    /// and errors logged before that are dropped, not queued.
    /// </summary>
    private static int _logPtCode = 0;
    private static List<string> _pushLogs = new List<string>();
    public static int CACHELOGCOUNT = 5;
    public static int MAXCHARCOUNTEACHLOG = 250;


#region setting
    public static void Log(object message)
    {
        if (Debug.isDebugBuild)
        {
            Debug.Log(message);
        }
    }

    public static void Log(object message, UnityEngine.Object context)
    {
        if (Debug.isDebugBuild)
        {
            Debug.Log(message, context);
        }
    }

    public static void LogWarning(object message)
    {
        if (Debug.isDebugBuild)
        {
            Debug.LogWarning(message);
        }
    }

    public static void LogWarning(object message, UnityEngine.Object context)
    {
        if (Debug.isDebugBuild)
        {
            Debug.LogWarning(message, context);
        }
    }

    public static void LogError(object message)
    {
        // PushLog runs before the debug-build check, so errors reach the server in release builds
        // too.
        PushLog(message);
        if (Debug.isDebugBuild)
        {
            Debug.LogError(message);
        }
    }

    public static void LogError(object message, UnityEngine.Object context)
    {
        // The forwarded text is prefixed with the context's string form, so the same message from
        // two objects counts as two distinct entries.
        PushLog(context + " - " + message);
        if (Debug.isDebugBuild)
        {
            Debug.LogError(message, context);
        }
    }
    public static void LogException(Exception exception)
    {
        PushLog(exception.ToString());
        if (Debug.isDebugBuild)
        {
            Debug.LogException(exception);
        }
    }

    public static void LogException(Exception exception, UnityEngine.Object context)
    {
        PushLog(context + " - " + exception.ToString());
        if (Debug.isDebugBuild)
        {
            Debug.LogException(exception, context);
        }
    }
#endregion
    public static void InitPushLog(int code)
    {
        // Passing 0 here turns forwarding off again in PushLog, but the command below is still
        // registered.
        _logPtCode = code;
        PrireLin.Managers.ProtocolManager.instance.AddCommand(new PushLogCmd(code, "push client-log to server"));
    }

    #region push to server
    public static void PushLog(object message)
    {
        if (_logPtCode != 0)
        {
            // A null message becomes an empty string here, and that empty string is still sent
            // once.
            var msg = Convert.ToString(message);
            if (msg.Length > MAXCHARCOUNTEACHLOG)
            {
                // Trimming happens before the repeat check, so messages sharing their first
                // MAXCHARCOUNTEACHLOG characters count as one.
                msg = msg.Substring(0, MAXCHARCOUNTEACHLOG);
            }
            if (!_pushLogs.Contains(msg))
            {
                _pushLogs.Add(msg);
                // Only the last CACHELOGCOUNT distinct messages are remembered, so a message
                // comes back after CACHELOGCOUNT newer ones.
                if (_pushLogs.Count > CACHELOGCOUNT)
                {
                    _pushLogs.RemoveAt(0);
                }
                PrireLin.Managers.ProtocolManager.Send(_logPtCode, new PushLogUp() { log = msg });
            }
        }
    }
    #endregion
}
