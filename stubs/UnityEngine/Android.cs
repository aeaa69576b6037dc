// Stand-in for Unity's Android bridge and the device behind it: each call reaches the device stand-in,
// which prints "android: name(args)" and records it in Host.Log. The device answers with SendMessage (the start's `send`).
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className)
		{
		}

		public void Call(string methodName, params object[] args) => Host.Record("android: " + methodName + "(" + string.Join(", ", args) + ")");

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}

		public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject(fieldName);
	}
}

namespace UnityEngine.UI
{
	// Unity's UI package: the scripts name the namespace and use nothing from it.
	internal static class Namespace
	{
	}
}

namespace UnityEngine.SocialPlatforms
{
	// Unity's social platforms: the scripts name the namespace and use nothing from it.
	internal static class Namespace
	{
	}
}
