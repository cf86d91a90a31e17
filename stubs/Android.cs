// Stand-in for the engine's Android bridge (AndroidJavaClass, AndroidJavaObject): there is no
// Android device here, so each call is written on the output and answers the type's default
// (an object reference answers a bridge object standing for what was asked).
using System;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string javaName;
		public AndroidJavaObject(string javaName) { this.javaName = javaName; }

		public T GetStatic<T>(string field)
		{
			Console.WriteLine("android: " + javaName + "." + field);
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(field) : default(T);
		}

		public T Call<T>(string method, params object[] args)
		{
			Console.WriteLine("android: " + javaName + "." + method + "(" + string.Join(", ", args) + ")");
			return default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
