// Stand-in for the game's Android activity and its ad SDK: prints each call and answers on "AndroidObj"
// as UnitySendMessage would: a rewarded video counts as watched; Version answers with CHANNEL.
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
        if (methodName == "GameVideo1")
            GameObject.Find("AndroidObj").SendMessage("AdSuccessCallBack", args[0]);
        else if (methodName == "Version")
            GameObject.Find("AndroidObj").SendMessage("SetVersion", Environment.GetEnvironmentVariable("CHANNEL") ?? "");
    }
}
