// The start: it plays the engine's part, which loads the game's scripts and creates their scene
// components, and connects to the stand-in game server as the game's start-up does.
using PrireLin.Managers;
using PrireLin.Utilities;
using UnityEngine;

class ExampleScene : Scene
{
    protected override void _InitLayer()
    {
        JZLog.Log("building the layers of scene " + GetHashCode());
    }
}

class Program
{
    static void Main(string[] args)
    {
        Scene.OnSceneLoaded += () => JZLog.Log("scene " + Scene.instance.GetHashCode() + " loaded");
        Scene.OnSceneDestroy += () => JZLog.Log("a scene was destroyed");
        ProtocolManager.instance.Connect("127.0.0.1", 9000);
        JZLog.InitPushLog(1001);

        new GameObject().AddComponent<ExampleScene>();
        foreach (var arg in args)
        {
            JZLog.LogError(arg);
        }
        new GameObject().AddComponent<ExampleScene>();
    }
}
