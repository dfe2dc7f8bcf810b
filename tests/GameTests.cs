/*
 * Checks each game script by building only the objects it needs and sending Unity's messages by
 * hand. Console output goes to a StringWriter, so tests can assert on logged lines. The static
 * state in PlayerPrefs, Time.time, the Play Games instance and the managers' static instances
 * carries over from one test to the next, so tests set the prefs and clock they depend on.
 * StartManagers and StartThemes rebuild the two setups most tests share.
 */
using System;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-ins keep static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    StringWriter log = new StringWriter();

    public GameTests()
    {
        // xUnit builds a new GameTests for each test, so each log holds only what was written
        // after that test's own constructor.
        Console.SetOut(log);
    }

    // The managers as the scene holds them, after Unity's Awake and Start.
    static GooglePlayServiceManager StartManagers()
    {
        GameObject managers = new GameObject();
        managers.AddComponent<managerdata>();
        GooglePlayServiceManager manager = managers.AddComponent<GooglePlayServiceManager>();
        managers.AddComponent<UImanager>().yourkeytxt = managers.AddComponent<Text>();
        // Awake before Start, as in the example program, so the static instances are set before
        // Start uses them.
        managers.SendMessage("Awake");
        managers.SendMessage("Start");
        return manager;
    }

    [Fact]
    public void ScrollsTheTextureWithTime()
    {
        GameObject background = new GameObject();
        background.AddComponent<Renderer>();
        background.AddComponent<ExampleClass>();
        background.SendMessage("Start");
        // Start runs at whatever Time.time an earlier test left, and Update runs at t=2; the
        // assertion pins the offset for that moment only.
        Time.time = 2f;
        background.SendMessage("Update");
        Vector2 offset = background.GetComponent<Renderer>().material.GetTextureOffset("_MainTex");
        Assert.Equal((23f, 100f), (offset.x, offset.y));
    }

    [Fact]
    public void SignsInOnStartOnlyWhenSignedOut()
    {
        StartManagers();
        // InitializeInstance keeps the first platform it made, so this sign-out stays in effect
        // for the next StartManagers.
        PlayGamesPlatform.Instance.SignOut();
        // Cleared so the sign-in assertion sees only the second start's output.
        log.GetStringBuilder().Clear();
        var manager = StartManagers();
        Assert.Contains("Login Success Fully", log.ToString());
        Assert.Same(manager, GooglePlayServiceManager.instance);
        // The third start and the explicit Login both happen while the player is still signed in,
        // and the test looks for the messages that case logs.
        StartManagers();
        manager.Login();
        Assert.Contains("Already Logined", log.ToString());
        Assert.Contains("because it is already called", log.ToString());
    }

    [Fact]
    public void ReportsTheScore()
    {
        var manager = StartManagers();
        // StartManagers signs the shared player back in if an earlier test signed out, so this
        // report succeeds.
        manager.ReportingScore(300);
        Assert.Contains("score posted successfull", log.ToString());
    }

    [Fact]
    public void LeaderboardListsTheReportedPlayers()
    {
        var manager = StartManagers();
        // The stub's LoadScores returns the local player's row only once a score exists for the
        // board, so the report has to come first.
        manager.ReportingScore(300);
        manager.ShowLeaderboards();
        Assert.Contains("local-player:userID on left", log.ToString());
        Assert.Contains("LocalPlayer", log.ToString());
    }

    [Fact]
    public void AchievementsListTheReportedProgress()
    {
        var manager = StartManagers();
        PlayerPrefs.SetInt("coin", 500);
        manager.ReportingProgress();
        manager.ShowAchievements();
        // The stub marks an achievement completed once its percent reaches 100, so at 500 coins
        // the expected line pairs True with 100.
        Assert.Contains(":True :completed or not:Id: YOUR_ACHIEVEMENT_ID_1 :id: 100", log.ToString());
    }

    [Theory]
    [InlineData(499, 0)]
    [InlineData(500, 5)]
    [InlineData(999, 5)]
    [InlineData(1000, 10)]
    [InlineData(4999, 10)]
    [InlineData(5000, 50)]
    [InlineData(9999, 50)]
    [InlineData(10000, 100)]
    [InlineData(19999, 100)]
    [InlineData(20000, 200)]
    public void ProgressAddsTheKeysOfTheCoinTier(int coins, int keysAdded)
    {
        var manager = StartManagers();
        PlayerPrefs.SetInt("coin", coins);
        // Reset because PlayerPrefs is static and earlier progress calls add keys; 1200 coins
        // would then show 30 + 10 = "40".
        PlayerPrefs.SetInt("key", 30);
        manager.ReportingProgress();
        // StartManagers makes a fresh Text, so when no keys are added nothing writes it and its
        // text stays null.
        Assert.Equal(keysAdded == 0 ? null : (30 + keysAdded).ToString(), UImanager.uimanager.yourkeytxt.text);
    }

    [Fact]
    public void ReportsFailWhenSignedOut()
    {
        var manager = StartManagers();
        // Signed out after Start, so both reports run signed out; the stub then stores nothing and
        // calls back false, and the key count stays at 30.
        PlayGamesPlatform.Instance.SignOut();
        PlayerPrefs.SetInt("coin", 1200);
        PlayerPrefs.SetInt("key", 30);
        manager.ReportingScore(300);
        Assert.Contains("No failed to post the score", log.ToString());
        manager.ReportingProgress();
        Assert.Contains("achievement didnt progress", log.ToString());
        Assert.Equal(30, PlayerPrefs.GetInt("key"));
    }

    [Fact]
    public void HidesOnlyTaggedCoins()
    {
        GameObject player = new GameObject();
        player.AddComponent<HidecoinEffect>();
        GameObject coin = new GameObject { tag = "hidecoin" };
        GameObject wall = new GameObject();
        // No Awake or Start is sent; the trigger only needs the collider passed as the message
        // argument.
        player.SendMessage("OnTriggerEnter", coin.AddComponent<Collider>());
        player.SendMessage("OnTriggerEnter", wall.AddComponent<Collider>());
        Assert.False(coin.activeSelf);
        Assert.True(wall.activeSelf);
    }

    [Fact]
    public void ShowhideFollowsVisibility()
    {
        GameObject gameObject = new GameObject();
        Showhide showhide = gameObject.AddComponent<Showhide>();
        gameObject.SendMessage("OnBecameInvisible");
        Assert.False(showhide.enabled);
        gameObject.SendMessage("OnBecameVisible");
        Assert.True(showhide.enabled);
    }

    static ThemeGenerator StartThemes(float waitTime, GameObject[] themes)
    {
        ThemeGenerator generator = new GameObject().AddComponent<ThemeGenerator>();
        generator.theme1 = new[] { themes[0] };
        generator.theme2 = new[] { themes[1] };
        generator.theme3 = new[] { themes[2] };
        generator.waitTime = waitTime;
        // Zeroed before Start so the invoke schedule counts from t=0, whatever clock an earlier
        // test left.
        Time.time = 0f;
        generator.gameObject.SendMessage("Start");
        return generator;
    }

    [Fact]
    public void ThemesTakeTurnsAndWrapBackToTheFirst()
    {
        GameObject[] themes = { new GameObject(), new GameObject(), new GameObject() };
        ThemeGenerator generator = StartThemes(1f, themes);
        int[] order = { 0, 1, 2, 0 };
        for (int step = 0; step < order.Length; step++)
        {
            // Half-second times keep each check clear of the whole-second repeat times of a 1 s
            // rate, so no step lands exactly on a repeat.
            Time.time = step + 0.5f;
            generator.RunInvokes();
            Assert.Equal(new[] { order[step] == 0, order[step] == 1, order[step] == 2 }, Array.ConvertAll(themes, t => t.activeSelf));
        }
    }

    [Fact]
    public void ThemesRefuseAWaitTimeOfZero()
    {
        GameObject[] themes = { new GameObject(), new GameObject(), new GameObject() };
        ThemeGenerator generator = StartThemes(0f, themes);
        // The stub refuses a repeat rate of 0 and records no invoke, so running invokes at t=5
        // changes nothing and all three themes stay active as created.
        Assert.Contains("refused", log.ToString());
        Time.time = 5f;
        generator.RunInvokes();
        Assert.All(themes, theme => Assert.True(theme.activeSelf));
    }
}
