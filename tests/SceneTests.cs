using System.Collections.Generic;
using PrireLin.Utilities;
using UnityEngine;
using Xunit;

public class SceneTests
{
    class TestScene : Scene
    {
        public bool layersBuilt;

        protected override void _InitLayer()
        {
            layersBuilt = true;
        }
    }

    [Fact]
    public void NewSceneBecomesInstanceAfterOldOneGoes()
    {
        var events = new List<string>();
        // Reads layersBuilt when the load event fires, showing _InitLayer runs first.
        Scene.OnSceneLoaded = () => events.Add("loaded, layers built: " + ((TestScene)Scene.instance).layersBuilt);
        Scene.OnSceneDestroy = () => events.Add("destroyed");

        var first = new GameObject().AddComponent<TestScene>();
        Assert.Same(first, Scene.instance);
        var second = new GameObject().AddComponent<TestScene>();
        Assert.Same(second, Scene.instance);
        // The old scene's destroy event fires between the two loads.
        Assert.Equal(new[] { "loaded, layers built: True", "destroyed", "loaded, layers built: True" }, events);
    }
}
