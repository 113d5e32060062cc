using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the tests share the AndroidTool singleton, the engine's objects and the console.
public class ProgramTests
{
    [Fact]
    public void BlinkingTextPulsesAlpha()
    {
        GameObject title = new GameObject("Title");
        title.AddComponent<blinkingText>();
        CanvasGroup group = title.GetComponent<CanvasGroup>();
        group.alpha = 0;
        title.SendMessage("Update");
        Assert.InRange(group.alpha, 0.5f, 1f);
    }

    [Theory]
    [InlineData("Ad2Func", "ChaPing")]
    [InlineData("Ad3Func", "BtnChaPing")]
    [InlineData("TimerAD", "TimerAD")]
    [InlineData("ExitCallBack", "U3DToAndroidExit")]
    [InlineData("DeleteAllAD", "DeleteAllAD")]
    [InlineData("KeFu", "KeFu")]
    [InlineData("MoreGame", "MoreGame")]
    [InlineData("Policy", "Policy")]
    public void ButtonReachesJava(string button, string javaMethod)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        typeof(AndroidTool).GetMethod(button).Invoke(AndroidTool.single, null);
        Assert.Contains("Java " + javaMethod + "()", output.ToString());
    }
}
