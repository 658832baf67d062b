// A stand-in for the Unity engine: the components the scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Component
    {
        readonly Dictionary<string, object> parameters = new();
        /// <summary>
        /// Any name is stored; Unity sets only parameters the controller defines.
        /// </summary>
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.GetValueOrDefault(name) is true;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public int GetInteger(string name) => parameters.GetValueOrDefault(name) is int value ? value : 0;
    }

    public class SpriteRenderer : Component
    {
        public bool flipX;
    }

    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine(gameObject.name + ": AudioSource plays");
        // The stand-in's sound is the line Play writes: nothing is left playing to stop.
        public void Stop() { }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Color color = new Color(1, 1, 1, 1);
    }
}
