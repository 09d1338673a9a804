/*
 * Checks the payment, carrier and sign-in scripts through their static fields and through console
 * output, since the stub Android and Social calls only log. Each test first sets the static fields
 * it depends on, because values carry over from earlier tests.
 */
using System;
using System.IO;
using Xunit;

public class PaymentAndGameCenterTests
{
    /// <summary>
    /// Restores Console.Out in finally, so a throwing action does not leave later output captured;
    /// the result holds everything written in between.
    /// </summary>
    static string Logged(Action act)
    {
        StringWriter log = new StringWriter();
        TextWriter old = Console.Out;
        Console.SetOut(log);
        try { act(); } finally { Console.SetOut(old); }
        return log.ToString();
    }

    /// <summary>
    /// Null and empty give 0, the first five digits pick the code in the other rows, and the one
    /// unlisted prefix here gives 4; the number is kept exactly as passed.
    /// </summary>
    [Theory]
    [InlineData(null, 0)]
    [InlineData("", 0)]
    [InlineData("460001234567890", 1)]
    [InlineData("460021234567890", 1)]
    [InlineData("460011234567890", 2)]
    [InlineData("460031234567890", 3)]
    [InlineData("310150123456789", 4)]
    public void SetImsiKeepsTheNumberAndGivesTheCarrierCode(string imsi, int code)
    {
        ADBEvent.SetImsi(imsi);
        Assert.Equal(code, ADBEvent.mImsi);
        Assert.Equal(imsi, ADBEvent.mImsiNum);
    }

    [Fact]
    public void PayHandsTheMmIdToTheActivity()
    {
        AliPay.mBuyState = 5;
        Assert.Contains("order(5)", Logged(() => AliPay.Pay(13)));
        Assert.Equal(0, AliPay.mBuyState);
        Assert.Equal(13, AliPay.mBuyId);
        // The logged argument comes from the id: 13 gives 5 and 1 gives -1; 19 lies past the
        // lookup, yet mBuyId is already 19 when it throws.
        Assert.Contains("order(-1)", Logged(() => AliPay.Pay(1)));
        Assert.Throws<IndexOutOfRangeException>(() => AliPay.Pay(19));
        Assert.Equal(19, AliPay.mBuyId);
    }

    [Fact]
    public void OnPurchaseSuccessfulMarksTheBoughtId()
    {
        AliPay.mBuyId = 18;
        AliPay.isBuying = true;
        AliPay.ParkAct = false;
        AliPay.OnPurchaseSuccessful("0");
        Assert.False(AliPay.isBuying);
        Assert.Equal(1, AliPay.mBuyState);
        Assert.Equal(18, AliPay.buyMoneySuccess);
        Assert.True(AliPay.ParkAct);

        AliPay.mBuyId = 6;
        // The string is not parsed for id 6 but is for id 0, which throws only after mBuyState and
        // buyMoneySuccess have been set.
        AliPay.OnPurchaseSuccessful("not a number");
        Assert.Equal(6, AliPay.buyMoneySuccess);

        AliPay.mBuyId = 0;
        AliPay.mBuyState = 0;
        Assert.Throws<FormatException>(() => AliPay.OnPurchaseSuccessful("not a number"));
        Assert.Equal(1, AliPay.mBuyState);
        Assert.Equal(0, AliPay.buyMoneySuccess);
    }

    [Fact]
    public void OnPurchaseFailedAndCancelledKeepTheErrorAsState()
    {
        AliPay.isBuying = true;
        AliPay.isBuyMoneyFailed = false;
        AliPay.OnPurchaseFailed(3);
        Assert.False(AliPay.isBuying);
        Assert.True(AliPay.isBuyMoneyFailed);
        Assert.Equal(3, AliPay.mBuyState);

        AliPay.isBuying = true;
        AliPay.isBuyMoneyCancelled = false;
        AliPay.OnPurchaseCancelled(4);
        Assert.False(AliPay.isBuying);
        Assert.True(AliPay.isBuyMoneyCancelled);
        Assert.Equal(4, AliPay.mBuyState);
    }

    [Fact]
    public void BoardHandsTheStoreToTheActivity()
    {
        Assert.Contains("opeLeaderBoard(7)", Logged(() => AliPay.Board(7)));
    }

    [Fact]
    public void GetStoreKeepsTheHighestValue()
    {
        AliPay.TmepStore = 0;
        AliPay.GetStore("5");
        AliPay.GetStore("3");
        Assert.Equal(5, AliPay.TmepStore);
        // Only a larger value replaces TmepStore; a non-numeric string throws instead of being
        // passed over.
        Assert.Throws<FormatException>(() => AliPay.GetStore("five"));
    }

    [Fact]
    public void GameCenterCoreReachesSocialOnlyAfterSignIn()
    {
        Action reports = () =>
        {
            GameCenterCore.ReportScore("best", 42);
            GameCenterCore.ReportProgress("first", 50);
            GameCenterCore.ShowLeaderboard();
            GameCenterCore.ShowAchievements();
        };
        // Before StartAuthenticate nothing is logged, so none of the calls reaches Social; this
        // holds only while no earlier test in the run has signed in.
        Assert.Equal("", Logged(reports));

        // The stub Social calls back at once, so sign-in and the friend and achievement loads all
        // finish inside this call.
        string signIn = Logged(GameCenterCore.StartAuthenticate);
        Assert.Contains("HandleAuthenticated: success = True", signIn);
        Assert.Contains("HandleFriendsLoaded", signIn);
        Assert.Contains("HandleAchievementsLoaded", signIn);
        Assert.Contains("HandleAchievementDescriptionsLoaded", signIn);

        string log = Logged(reports);
        Assert.Contains("ReportScore 42 to best", log);
        Assert.Contains("HandleScoreReported: success = True", log);
        Assert.Contains("ReportProgress 50 of first", log);
        Assert.Contains("HandleProgressReported: success = True", log);
        Assert.Contains("ShowLeaderboardUI", log);
        Assert.Contains("ShowAchievementsUI", log);
    }
}
