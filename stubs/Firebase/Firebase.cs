// Stand-in for the Firebase Unity SDK (Analytics and Messaging): records what the game sends.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Firebase
{
    public enum DependencyStatus { Available, UnavailableOther }

    public class FirebaseApp
    {
        /// Every dependency is present here, so the check completes at once as Available.
        public static Task<DependencyStatus> CheckAndFixDependenciesAsync()
        {
            return Task.FromResult(DependencyStatus.Available);
        }
    }
}

namespace Firebase.Extensions
{
    public static class TaskExtension
    {
        /// There is no separate main thread here: the continuation runs as soon as the task is done.
        public static Task ContinueWithOnMainThread<T>(this Task<T> task, System.Action<Task<T>> continuation)
        {
            task.Wait();
            continuation(task);
            return Task.CompletedTask;
        }
    }
}

namespace Firebase.Analytics
{
    public class Parameter
    {
        public string Name;
        public object Value;
        public Parameter(string parameterName, string parameterValue) { Name = parameterName; Value = parameterValue; }
        public Parameter(string parameterName, long parameterValue) { Name = parameterName; Value = parameterValue; }
        public Parameter(string parameterName, double parameterValue) { Name = parameterName; Value = parameterValue; }
        public override string ToString() { return Name + "=" + Value; }
    }

    public static class FirebaseAnalytics
    {
        /// Every event logged, as "name(param=value,...)".
        public static List<string> Events = new List<string>();

        public static void LogEvent(string name)
        {
            Events.Add(name + "()");
        }

        public static void LogEvent(string name, params Parameter[] parameters)
        {
            Events.Add(name + "(" + string.Join(",", parameters) + ")");
        }
    }
}

namespace Firebase.Messaging
{
    public static class FirebaseMessaging
    {
        /// Topics currently subscribed, in subscription order.
        public static List<string> Topics = new List<string>();

        public static void Subscribe(string topic)
        {
            if (!Topics.Contains(topic)) Topics.Add(topic);
        }

        public static void Unsubscribe(string topic)
        {
            Topics.Remove(topic);
        }
    }
}
