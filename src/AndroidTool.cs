/*
 * Bridges Unity code to the current Android activity: each public action logs a message and calls
 * the Java method named by one of the static strings. Video ads pass an AndroidToolEnum index, and
 * AdSuccessCallBack runs the callback stored under that index when it receives the index back as a
 * string. A version string in PlayerPrefs decides which buttons UpdateVersion shows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class AndroidTool : MonoBehaviour
{
    private static AndroidTool _single;
    public static AndroidTool single
    {
        get
        {
            // Creates the persistent host object on first access, so every caller shares one
            // instance and its Java handles.
            if (_single == null)
            {
                GameObject obj = new GameObject(objName);
                _single = obj.AddComponent<AndroidTool>();
                DontDestroyOnLoad(obj);
            }
            return _single;
        }
    }
    private static string objName = "AndroidObj";
    private static string gameVideo1 = "GameVideo1";
    private static string gameVideo2 = "ChaPing";
    private static string gameVideo3 = "BtnChaPing";
    private static string keFu = "KeFu";
    private static string moreGame = "MoreGame";
    private static string u3DToAndroidExit = "U3DToAndroidExit";
    private static string timerAD = "TimerAD";
    private static string deleteAllAD = "DeleteAllAD";

    private static string Version = "Version";
    private static string policy = "Policy";

    AndroidJavaClass jc;
    AndroidJavaObject jo;
    private Dictionary<int, Delegate> actions;

    public delegate void AdCallBack();

    private void Awake()
    {
        actions = new Dictionary<int, Delegate>();
        // Gives each enum value a null slot so indexing by any member finds a key; Add throws if
        // two members share an integer value.
        foreach (AndroidToolEnum enumItem in Enum.GetValues(typeof(AndroidToolEnum)))
        {
            actions.Add((int)enumItem, null);
        }
        jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // Every action below calls through jo, which is set only here.
        jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
    }

    public void IniVersion()
    {
        Debug.Log(string.Format("选择版本"));
        jo.Call(Version);
    }

    public void CallAdEvent(AndroidToolEnum type, AdCallBack callBack)
    {
        // Replaces any earlier callback for this type instead of combining with it, then requests
        // the ad with the enum's integer as argument.
        actions[(int)type] = callBack;
        Ad1Func(type);
    }

    private void Ad1Func(AndroidToolEnum i = AndroidToolEnum.None)
    {
        var index = (int)i;
        Debug.Log(string.Format("视频广告{0}",i));
        jo.Call(gameVideo1, index.ToString());
    }

    public void Ad2Func()
    {
        Debug.Log(string.Format("插屏广告"));
        jo.Call(gameVideo2);
    }

    public void Ad3Func()
    {
        Debug.Log(string.Format("按钮插屏广告"));
        jo.Call(gameVideo3);
    }

    public void KeFu()
    {
        Debug.Log("联系客服");
        jo.Call(keFu);
    }

    public void MoreGame()
    {
        Debug.Log("更多精彩");
        jo.Call(moreGame);
    }

    public void ExitCallBack()
    {
        Debug.Log(string.Format("退出广告"));
        jo.Call(u3DToAndroidExit);
    }

    public void TimerAD()
    {
        Debug.Log(string.Format("计时广告"));
        jo.Call(timerAD);
    }

    public void Policy()
    {
        Debug.Log(string.Format("隐私协议"));
        jo.Call(policy);
    }

    public void DeleteAllAD()
    {
        Debug.Log(string.Format("删除广告"));
        jo.Call(deleteAllAD);
    }

    private void AdSuccessCallBack(string iStr = "0")
    {
        // For example, "2" selects the callback for the member with value 2; a non-numeric string
        // throws FormatException and an unregistered number KeyNotFoundException.
        int i = int.Parse(iStr);
        if (actions[i] == null)
            throw new Exception(string.Format("此委托没有数据{0}", (AndroidToolEnum)i));
        ((AdCallBack)actions[i]).Invoke();
    }

    /// <summary>
    /// 移除事件
    /// </summary>
    public void RemoveEvent(AndroidToolEnum type, AdCallBack callBack)
    {
        // Subtraction yields null when the stored callback equals callBack, so a later success
        // report for this type throws.
        actions[(int)type] = (AdCallBack)actions[(int)type] - callBack;
    }

    public void SetVersion(string version)
    {
        PlayerPrefs.SetString("VersionNum", version);
    }

    public string GetVersion()
    {
        return PlayerPrefs.GetString("VersionNum", "");
    }

    public void UpdateVersion(GameObject kefu, GameObject moregame)
    {
        Debug.Log("zzz更新版本配置");
        string Version = GetVersion();
        // Only these two stored values enable objects and nothing is hidden; the local Version
        // shadows the static field.
        if (Version == "Vivo")
        {
            kefu.SetActive(true);
        }
        else if (Version == "Oppo")
        {
            moregame.SetActive(true);
            kefu.SetActive(true);
        }
    }

    private string evaluating = "EVALUATING";
}
