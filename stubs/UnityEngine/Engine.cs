// A stand-in for the Unity engine: input, time, the application and the scenes, which the host drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Input
    {
        static readonly Dictionary<string, float> axes = new();
        internal static readonly HashSet<string> buttonsDown = new();

        /// <summary>
        /// Gives the held value at once; Unity's keyboard axes ease toward it.
        /// </summary>
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
        public static bool GetButtonDown(string buttonName) => buttonsDown.Contains(buttonName);

        // The host: an axis held at a value, a button down for the next frame.
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        public static void PressButton(string buttonName) => buttonsDown.Add(buttonName);
    }

    public static class Time
    {
        public static float deltaTime;   // set by the host before each frame
    }

    public static class Application
    {
        public static int targetFrameRate = -1;
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly Dictionary<string, Action> scenes = new();

        // The host: what builds the scene of that name, in place of a scene file.
        public static void Register(string sceneName, Action build) => scenes[sceneName] = build;

        public static void LoadScene(string sceneName)
        {
            // Immediate here; Unity finishes loading in the next frame.
            GameObject.objects.Clear();
            scenes[sceneName]();
        }

        // The host: one frame of the player loop, Start on the behaviours not yet started, then Update.
        public static void RunFrame()
        {
            var behaviours = GameObject.objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (var behaviour in behaviours.Where(b => b.gameObject.activeSelf))
                Call(behaviour, "Update");
            Input.buttonsDown.Clear();
        }

        static void Call(MonoBehaviour behaviour, string method) =>
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
    }
}
