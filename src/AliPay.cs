/*
 * Holds the shop's per-item tables and the state of the current purchase. Pay stores the item
 * index in mBuyId and passes that item's MM_ID entry to ADBEvent.Pay. The OnPurchase callbacks
 * later read the same mBuyId to update isBuying, mBuyState and the success, failure or cancel
 * flags. All of the 19-entry tables are indexed by that item index, so Pay must run before any
 * callback.
 */
using UnityEngine;

public class AliPay
{
    public const int PAY_ACTIVE_MONEY = 200;
    public const int PAY_BOMB_TYPE = 3;
    public const string CHANNEL_CODE = "XIYO";
    public const string mMkey = "YOUR_MM_KEY";
    public const string mAdKey = "YOUR_AD_KEY";
    public const string ALYPAY_THIRD_PASS = "_TT";

    public enum SHOP_TYPE
    {
        Coin,
        GunType,
        SuperWeapen,
        OScene,
        Other,
    };

    public static readonly int[] PAYGOLD = new int[]{ 
    200, 900, 2000, 5000, 7000, 9000
  };

    /// <summary>
    /// OnPurchaseSuccessful sends an event only when this fee is above zero. The zero entries, at
    /// indices 6–9, 14 and 15, therefore report nothing.
    /// </summary>
    public static readonly int[] PAY_TOTAL_FEE = new int[]{ 
    200, 400, 800, 1800, 2400, 3000, 0, 0, 0, 0, 200, 
    200, 200, 200, 0, 0, 200, 400, 400
  };

    public static readonly int[] PAY_TOTAL_PRICE = new int[]{
    0,0,0,0,0,0, 50000, 20000, 20000,
    20000,100,500,1000,0,8000,20000,0,0,0
  };

    public static readonly int[] PAY_3_BUYCOUNT = new int[] { 
    1, 6, 13, 1
  };

    public static readonly string[] UM_EVENT_KEY = new string[]{
    "C2_pay_",
    "C4_pay_",
    "C8_pay_",
    "C4_pay_18",
    "C24_pay_",
    "C30_pay_",
    "GB2_pay_",
    "GB1_pay_",
    "GB1_pay_",
    "GB1_pay_",
    "",
    "",
    "",
    "GB2_pay_",
    "",
    "Gun7_pay_",
    "Game_pay_",
    "",
    ""
  };

    public static readonly string[] ALYPAY_SECOND_PASS = new string[] { 
    "Coin2",
    "Coin6",
    "Coin12",
    "Coin18",
    "Coin24",
    "Coin30",
    "SGun01",
    "SGun02",
    "SGun03",
    "SGun04",
    "SWea1",
    "SWea6",
    "SWea13",
    "STop",
    "Scen1",
    "Scen2",
    "Gun7",
    "GAct",
    "ParkAct"
  };

    /// <summary>
    /// Maps a shop index to the ID that ADBEvent.Pay forwards to Java. For example, Pay(16) sends
    /// 2.
    /// </summary>
    public static readonly int[] MM_ID = new int[]{
    0,
    -1,
    -1,
    -1,
    -1,
    -1,
    -1,
    -1,
    -1,
    -1,
    3,
    -1,
    -1,
    5,
    -1,
    -1,
    2,
    1,
    4 };


    /// <summary>
    /// OnPurchaseSuccessful appends one of these suffixes to the UM_EVENT_KEY entry. It picks entry
    /// 0 when the product identifier parses to 0 and entry 1 otherwise.
    /// </summary>
    public static readonly string[] UM_EVENT_KEY_END = new string[]{
    "sms",//短消息
    "oth",
    "click_777",
    "click_DPark"
  };

    public static readonly string ALYPAY_FIRST_PASS = "捕龙达人2_";

    public static int mBuyId = 0;
    public static int buyMoneySuccess = -1;
    public static bool isBuying = false;
    public static bool isBuyMoneyFailed = false;
    public static bool isBuyMoneyCancelled = false;
    public static int mBuyState = 0;
    public static bool isShopTips = false;
    public static bool ParkAct = false;

    /// <summary>
    /// Holds the largest value passed to GetStore so far, starting at 0.
    /// </summary>
    public static long TmepStore = 0;

    public static void Board(int store)
    {
        ADBEvent.Board(store);
    }

    public static void GetStore(string store)
    {
        // long.Parse throws on text that is not numeric or that falls outside the long range.
        // Smaller or equal values leave TmepStore unchanged.
        long t = long.Parse(store);
        if (t > TmepStore)
        {
            TmepStore = t;
        }
    }

    public static void Pay(int id)
    {
        // Resets mBuyState and records mBuyId before the native call, so the callbacks read the
        // item bought by this call.
        mBuyState = 0;
        mBuyId = id;
        ADBEvent.Pay(MM_ID[mBuyId]);
    }

    public static void OnPurchaseSuccessful(string productIdentifier)
    {
        isBuying = false;
        mBuyState = 1;
        buyMoneySuccess = mBuyId;

        if (PAY_TOTAL_FEE[mBuyId] > 0)
        {
            // Index 18 is the "ParkAct" entry in ALYPAY_SECOND_PASS, and only that item raises the
            // ParkAct flag.
            if (mBuyId == 18)
            {
                ParkAct = true;
            }
            // For example, with mBuyId 2 and productIdentifier "0", this sends ("C8_pay_sms",
            // "800"), while "5" gives "C8_pay_oth". int.Parse throws on text that is not numeric.
            int np = int.Parse(productIdentifier);
            string key_end = (np == 0 ? UM_EVENT_KEY_END[0] : UM_EVENT_KEY_END[1]);
            ADBEvent.SendEvent(UM_EVENT_KEY[mBuyId] + key_end, "" + PAY_TOTAL_FEE[mBuyId]);
        }
    }
    /// <summary>
    /// mBuyState takes the error code here. Success sets it to 1, and Pay resets it to 0.
    /// </summary>
    public static void OnPurchaseFailed(int errorId)
    {
        isBuying = false;
        isBuyMoneyFailed = true;
        mBuyState = errorId;
    }
    public static void OnPurchaseCancelled(int errorId)
    {
        isBuying = false;
        mBuyState = errorId;
        isBuyMoneyCancelled = true;
    }
}
