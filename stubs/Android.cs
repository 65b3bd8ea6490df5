// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject). There is no Android
// here: an object keeps the calls made on it, and startActivity prints the intent that reaches it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class AndroidJavaObject {
		readonly string className;
		readonly List<string> calls = new List<string>();

		public AndroidJavaObject (string className) { this.className = className; }

		public T GetStatic<T> (string field) {
			return (T) (typeof(T) == typeof(string) ? className + "." + field : (object) new AndroidJavaObject(className + "." + field));
		}

		public T Call<T> (string method, params object[] args) {
			Call(method, args);
			return (T) (object) this;
		}

		public void Call (string method, params object[] args) {
			calls.Add(method + "(" + string.Join(", ", args) + ")");
			if (method == "startActivity") Console.WriteLine("startActivity: " + args[0]);
		}

		public T CallStatic<T> (string method, params object[] args) {
			return (T) (object) new AndroidJavaObject(className + "." + method + "(" + string.Join(", ", args) + ")");
		}

		public override string ToString () { return className + (calls.Any() ? " [" + string.Join(", ", calls) + "]" : ""); }
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base(className) { }
	}
}
