/*
 * Tests drive the scripts through the stub engine. They send Update by hand and call AndroidTool's
 * button methods by reflection, reading the stub's console printout. They count rewarded-video
 * callbacks and choose the reported channel through the CHANNEL environment variable.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the tests share the singleton and the console.
public class ProgramTests
{
    [Fact]
    public void BlinkingTextPulsesAlpha()
    {
        var title = new GameObject("Title");
        title.AddComponent<blinkingText>();
        var group = title.GetComponent<CanvasGroup>();
        // Alpha is set to 0, outside the asserted range, so the test passes only if one Update
        // wrote a new value.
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
        var output = new StringWriter();
        Console.SetOut(output);
        typeof(AndroidTool).GetMethod(button).Invoke(AndroidTool.single, null);
        // The stub prints each Java call as name(args), so the trailing "()" also shows that the
        // button passed no arguments.
        Assert.Contains("Java " + javaMethod + "()", output.ToString());
    }

    [Fact]
    public void RewardedVideoCallsBackUntilRemoved()
    {
        int rewards = 0;
        AndroidTool.AdCallBack reward = () => rewards++;
        AndroidTool.single.CallAdEvent(AndroidToolEnum.None, reward);
        Assert.Equal(1, rewards);
        AndroidTool.single.RemoveEvent(AndroidToolEnum.None, reward);
        // The stub's message dispatch does not wrap exceptions, so a failure raised after removal
        // surfaces as a plain Exception, the exact type Assert.Throws requires.
        Assert.Throws<Exception>(() => GameObject.Find("AndroidObj").SendMessage("AdSuccessCallBack", "0"));
    }

    [Theory]
    [InlineData("Vivo", true, false)]
    [InlineData("Oppo", true, true)]
    [InlineData("Huawei", false, false)]
    public void ChannelShowsButtons(string channel, bool kefuShown, bool moregameShown)
    {
        Environment.SetEnvironmentVariable("CHANNEL", channel);
        GameObject kefu = new GameObject("KeFu"), moregame = new GameObject("MoreGame");
        // Both start hidden, so the asserts show which buttons UpdateVersion turned on; for
        // example, Oppo shows both and Huawei neither.
        kefu.SetActive(false);
        moregame.SetActive(false);
        AndroidTool.single.IniVersion();
        AndroidTool.single.UpdateVersion(kefu, moregame);
        Assert.Equal(channel, AndroidTool.single.GetVersion());
        Assert.Equal(kefuShown, kefu.activeSelf);
        Assert.Equal(moregameShown, moregame.activeSelf);
    }
}
