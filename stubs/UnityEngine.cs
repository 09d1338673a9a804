// A plain stand-in for the Unity engine, which hosts the game's scripts and is not rebuilt here:
// only the members that the scripts call, plus the little that the example needs to play the host.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

#pragma warning disable CS0660, CS0661
namespace UnityEngine
{
    public class Object
    {
        float destroyTime = float.PositiveInfinity;

        public static void Destroy(Object obj, float t) => obj.destroyTime = Time.time + t;

        static bool Alive(Object obj) => (object)obj != null && Time.time < obj.destroyTime;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object x, Object y) => Alive(x) || Alive(y) ? ReferenceEquals(x, y) : true;
        public static bool operator !=(Object x, Object y) => !(x == y);
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public ParticleEmitter particleEmitter => gameObject.GetComponent<ParticleEmitter>();
    }

    public class MonoBehaviour : Component { }

    public class ParticleEmitter : Component
    {
        public float minEmission;
        public float maxEmission;
        public bool emit = true;
    }

    // The host sets both each frame.
    public static class Time
    {
        public static float deltaTime;
        public static float time;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    // The bridge to the game's Android activity; billing is not rebuilt, so calls are only logged.
    public class AndroidJavaObject
    {
        public void CallStatic(string methodName, params object[] args) => Debug.Log("AndroidJavaObject.CallStatic " + methodName + "(" + string.Join(", ", args) + ")");
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }

        public FieldType GetStatic<FieldType>(string fieldName) => (FieldType)(object)new AndroidJavaObject();
    }

    // A plain sign-in stand-in: every sign-in and report succeeds, loads find nothing.
    public static class Social
    {
        public static ILocalUser localUser { get; } = new LocalUser();

        public static void LoadAchievements(Action<IAchievement[]> callback) => callback(new IAchievement[0]);
        public static void LoadAchievementDescriptions(Action<IAchievementDescription[]> callback) => callback(new IAchievementDescription[0]);

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Debug.Log("Social.ReportScore " + score + " to " + board);
            callback(true);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Debug.Log("Social.ReportProgress " + progress + " of " + achievementID);
            callback(true);
        }

        public static void ShowAchievementsUI() => Debug.Log("Social.ShowAchievementsUI: the achievements UI would open");
        public static void ShowLeaderboardUI() => Debug.Log("Social.ShowLeaderboardUI: the leaderboard UI would open");

        class LocalUser : ILocalUser
        {
            public bool authenticated { get; private set; }

            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                callback(true);
            }

            public void LoadFriends(Action<bool> callback) => callback(true);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
        void LoadFriends(Action<bool> callback);
    }

    public interface IAchievement { }

    public interface IAchievementDescription { }
}
