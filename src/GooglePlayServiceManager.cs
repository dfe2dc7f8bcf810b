/*
 * Sets up Google Play Games on Start and signs the player in if needed. Public methods let other
 * scripts show the leaderboard and achievement screens, post a high score and report coin-based
 * achievements. Other scripts reach it through the static instance set in Awake, so it must have
 * awoken before they call. A successful achievement report adds keys to the stored "key"
 * PlayerPrefs count and refreshes a key text through UImanager and managerdata. Opening the
 * leaderboard also loads player-centred scores and then their user profiles for logging; opening
 * achievements logs the achievement states.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class GooglePlayServiceManager : MonoBehaviour {
    /// <summary>
    /// Set in Awake to the most recently awoken copy, so callers need no reference of their own.
    /// </summary>
    public static GooglePlayServiceManager instance;
    private int achievementsCount;
    private void Awake() {
        instance = this;
    }
    // Use this for initialization
    void Start () {
        // InitializeInstance must run before Activate so the platform is configured when it
        // becomes the active Social platform.
        PlayGamesClientConfiguration config =
            new PlayGamesClientConfiguration.Builder()
                .Build();
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.Activate();
        if (!Social.localUser.authenticated)
        {
            Login();
        }
        else
        {
            Debug.Log("Already Logined into play services");
        }
        // PlayerPrefs.GetInt returns 0 when this key was never saved.
        this.achievementsCount = PlayerPrefs.GetInt("achievementsCount");
    }
	
    public void Login()
    {
        Debug.Log("login called");
        if(!Social.localUser.authenticated)
        {
            Debug.Log("Checking login status");
            // Authentication completes later in the callback, which only logs the outcome.
            Social.localUser.Authenticate((bool success) =>
                                          {
                                              if(success)
                                              {
                                                  Debug.Log("Login Success Fully");
                                              }
                                              else
                                              {
                                                  Debug.Log("Login Failed");
                                              }
                                          });
        }
        else
        {
            Debug.Log("because it is already called");
        }
    }
    public void ShowLeaderboards()
    {
        Debug.Log("leaderboardbefore");
        Social.ShowLeaderboardUI();
        Debug.Log("leaderboardafter");
        // Starts loading scores straight after the leaderboard UI is requested.
        GettingListofIds();
    }
    public void ShowAchievements()
    {
        Debug.Log("Achievement before");
        Social.ShowAchievementsUI();
        Debug.Log("Achievements After");
        GetAchievements();
    }
    public void ReportingScore(int highscore)
    {
        print("calling reportingscore");
        // The post result arrives later in the callback, which only prints it.
        Social.ReportScore(highscore, "YOUR_LEADERBOARD_ID", (bool success) => {
            if (success)
            {
                print("score posted successfull");
            }
            else
            {
                print("No failed to post the score");
            }
        });
    }

    //Reporting the Percentage of achievements completed
    public void ReportingProgress()
    {
        // Coins pick at most one band per call. For example, 1200 coins falls in the 1000 to 4999
        // band and reports the second achievement with 10 keys. Below 500 coins nothing is
        // reported.
        if(managerdata.manager.Getcoin()>=500&&managerdata.manager.Getcoin()<1000)
        {
            DefaultReportingProgressSyntax("YOUR_ACHIEVEMENT_ID_1", 5);
        }
        else if(managerdata.manager.Getcoin()>=1000&&managerdata.manager.Getcoin()<5000)
        {
            DefaultReportingProgressSyntax("YOUR_ACHIEVEMENT_ID_2", 10);
        }
        else if(managerdata.manager.Getcoin()>=5000&&managerdata.manager.Getcoin()<10000)
        {
            DefaultReportingProgressSyntax("YOUR_ACHIEVEMENT_ID_3", 50);
        }
        else if (managerdata.manager.Getcoin() >= 10000 && managerdata.manager.Getcoin() < 20000)
        {
            DefaultReportingProgressSyntax("YOUR_ACHIEVEMENT_ID_4", 100);
        }
        else if (managerdata.manager.Getcoin() >= 20000)
        {
            DefaultReportingProgressSyntax("YOUR_ACHIEVEMENT_ID_5", 200);
        }
        
    }

    //Defaultsyntax for reporting progress
    private void DefaultReportingProgressSyntax(string Id,int keystoadd)
    {
        // Reports the achievement at 100 percent. Keys are added only on success, so each
        // successful call adds keystoadd once more.
        Social.ReportProgress(Id, 100, (bool success) => {
            if (success)
            {

                //For increasing keys
                PlayerPrefs.SetInt("key", PlayerPrefs.GetInt("key") + keystoadd);
                // Writes the new key total to disk before the text is refreshed from managerdata's
                // getkey value.
                PlayerPrefs.Save();
                UImanager.uimanager.yourkeytxt.text = managerdata.manager.getkey().ToString();
            }
            else
            {
                print("achievement didnt progress");
            }
        });
    }
    //Method used to call list of ids on leaderboard
    void GettingListofIds()
    {
        print("getting list of ids");
        var templist = new List<string>();
        // Loads up to 10 public all-time scores centred on the player. Results arrive later, in
        // the callback, so the users are loaded from there.
        PlayGamesPlatform.Instance.LoadScores("YOUR_LEADERBOARD_ID",
            LeaderboardStart.PlayerCentered,10
            ,LeaderboardCollection.Public,LeaderboardTimeSpan.AllTime,
            (LeaderboardScoreData users)=> {
                // Collects the user IDs of the returned scores, at most 10, in the order they are
                // returned.
                for(int a=0;a<users.Scores.Length;a++)
                {
                    Debug.Log(users.Scores[a].userID + ":userID on left::Ivalue in right:" + a);
                    templist.Add(users.Scores[a].userID);
                }

       // Profiles are loaded from inside the score callback because templist is only filled once
       // the scores arrive.
       Social.LoadUsers(templist.ToArray(), (IUserProfile[] user) =>
        {
            for (int a = 0; a < templist.Count; a++)
            {
                print(user[a].userName);
            }
        });
            });
    }

    //Method used to present completed percentage and id of the achievements
    void GetAchievements()
    {
        Social.LoadAchievements(achievement=>
        {
            // Logs each achievement's index, completed flag, id and percent completed.
            for (int ach = 0; ach < achievement.Length; ach++)
            {
                Debug.Log(ach+"::I  :"+achievement[ach].completed +" :completed or not:Id: "+ achievement[ach].id + " :id: " + achievement[ach].percentCompleted);
            }
        });
    }
}
