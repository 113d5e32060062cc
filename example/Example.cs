// The start: does the scene's part, then presses the game's buttons.
using System.Threading;
using UnityEngine;

public static class Example
{
    public static void Main()
    {
        GameObject title = new GameObject("Title");
        title.AddComponent<blinkingText>();
        for (int frame = 0; frame < 5; frame++)
        {
            // Stands in for the engine's per-frame call, since no engine loop runs here.
            title.SendMessage("Update");
            Debug.Log("alpha " + title.GetComponent<CanvasGroup>().alpha);
            // The pause lets the stub's real-time clock advance, so the alpha logged each frame
            // can differ.
            Thread.Sleep(100);
        }
        AndroidTool tool = AndroidTool.single;
        tool.IniVersion();
        GameObject kefu = new GameObject("KeFu"), moregame = new GameObject("MoreGame");
        // Both buttons start hidden, so the log shows which ones UpdateVersion turned on for the
        // current CHANNEL.
        kefu.SetActive(false);
        moregame.SetActive(false);
        tool.UpdateVersion(kefu, moregame);
        Debug.Log($"version {tool.GetVersion()}: KeFu {kefu.activeSelf}, MoreGame {moregame.activeSelf}");
        tool.CallAdEvent(AndroidToolEnum.None, () => Debug.Log("reward given"));
        tool.Ad2Func();
        tool.Ad3Func();
        tool.TimerAD();
        tool.ExitCallBack();
        tool.DeleteAllAD();
        tool.KeFu();
        tool.MoreGame();
        tool.Policy();
    }
}
