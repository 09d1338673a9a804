/*
 * Static bridge from game code to the Android side. Pay and Board fetch the current activity from
 * UnityPlayer and call a static Java method on it with one integer argument. SetImsi keeps the raw
 * subscriber ID string and classifies it by prefix into the numeric code held in mImsi.
 */
using UnityEngine;

public class ADBEvent
{
    /// <summary>
    /// Holds 1 until SetImsi runs, which is the same code SetImsi gives the first prefix group.
    /// </summary>
    public static int mImsi = 1;
    public static string mImsiNum;

    public static void addAdView()
    {
    }

    public static bool getClickAd()
    {
        return false;
    }

    public static void clearClickAd()
    {
    }

    public static bool getAdView()
    {
        return false;
    }

    public static void clearAdView()
    {
    }

    public static bool getExitAd()
    {
        return false;
    }

    public static void clearExitAd()
    {
    }

    public static void exitAdView()
    {
    }

    public static void Pay(int payID)
    {
        AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = player.GetStatic<AndroidJavaObject>("currentActivity");
        // CallStatic calls a static Java method named "order" on the activity's class. AliPay.Pay
        // supplies payID as an MM_ID entry rather than a shop index.
        currentActivity.CallStatic("order", payID);
    }

    public static void Board(int store)
    {
        AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = player.GetStatic<AndroidJavaObject>("currentActivity");
        // Works like Pay, but calls the static method "opeLeaderBoard" with the store value.
        currentActivity.CallStatic("opeLeaderBoard", store);
    }

    public static void SendEvent(string ev, string lb)
    {
    }

    public static void GetImsi()
    {
    }

    public static void DoGameExit()
    {
    }

    /// <summary>
    /// Tests the prefixes in order. Null or empty gives 0, "46000" or "46002" gives 1, "46001"
    /// gives 2, "46003" gives 3, and any other string gives 4. For example, "46001123" yields 2 and
    /// "12345" yields 4.
    /// </summary>
    public static void SetImsi(string imsi)
    {
        mImsiNum = imsi;
        if (string.IsNullOrEmpty(imsi))
        {
            mImsi = 0;
        }
        else if (imsi.StartsWith("46000") || imsi.StartsWith("46002"))
        {
            mImsi = 1;
        }
        else if (imsi.StartsWith("46001"))
        {
            mImsi = 2;
        }
        else if (imsi.StartsWith("46003"))
        {
            mImsi = 3;
        }
        else
        {
            mImsi = 4;
        }
    }
}
