/*
 * Base class for Unity scene roots that keeps the latest awakened one as a static instance. Awake
 * destroys any earlier instance's game object at once, registers itself, runs subclass layer
 * setup, then raises OnSceneLoaded.
 */
using UnityEngine;
using PrireLin.Managers;
using PrireLin.Utilities;
using System;


namespace PrireLin.Utilities
{
    /// <summary>
    /// 场景基类，补充场景通用逻辑
    /// </summary>
    public abstract class Scene : MonoBehaviour
    {
        public static Action OnSceneLoaded;
        public static Action OnSceneDestroy;

        private static Scene _instance;

        public static Scene instance
        {
            get {
                return _instance;
            }
        }

        protected abstract void _InitLayer();

        void Awake()
        {
            if (_instance != null)
            {
                // The whole old scene object goes now, so its OnSceneDestroy fires before this
                // scene's OnSceneLoaded.
                GameObject.DestroyImmediate(_instance.gameObject);
            }
            _instance = this;
            // Layer setup runs before OnSceneLoaded, so listeners are called after it.
            _InitLayer();

            if (OnSceneLoaded != null)
            {
                OnSceneLoaded();
            }
        }

        /// <summary>
        /// Fires for every destroyed scene, including one replaced in Awake; _instance is not
        /// cleared here.
        /// </summary>
        void OnDestroy()
        {
            if (OnSceneDestroy != null) {
                OnSceneDestroy();
            }
        }

    }

}
