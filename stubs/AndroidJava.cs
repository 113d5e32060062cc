// Stand-in for the game's Android activity and its ad SDK: each call prints "Java <method>(<args>)".
using System;

namespace UnityEngine;

public class AndroidJavaClass
{
    public AndroidJavaClass(string className) { }
    public T GetStatic<T>(string fieldName) where T : new() => new T();
}

public class AndroidJavaObject
{
    public void Call(string methodName, params object[] args)
    {
        Console.WriteLine("Java {0}({1})", methodName, string.Join(", ", args));
    }
}
