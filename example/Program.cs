/*
 * Runs the scripts in Unity's order: Awake goes to every object before any Start, so the static
 * instances that Awake sets exist before any Start code runs. Each frame then moves the clock
 * before Update and the generator's invokes. The manager scripts share state through those static
 * instances and through PlayerPrefs, a static store that outlives the objects.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// Does Unity's part for one scene: builds its objects, sends the messages Unity sends, steps a few
// frames and presses the game's buttons, then prints what each job changed.
public class Program
{
    public static void Main()
    {
        GameObject managers = new GameObject();
        managers.AddComponent<managerdata>();
        GooglePlayServiceManager play = managers.AddComponent<GooglePlayServiceManager>();
        // The assignment's value is the new Text, so keys reads back whatever is written into
        // UImanager.yourkeytxt.
        Text keys = managers.AddComponent<UImanager>().yourkeytxt = managers.AddComponent<Text>();

        GameObject background = new GameObject();
        Renderer renderer = background.AddComponent<Renderer>();
        background.AddComponent<ExampleClass>();

        GameObject[] themes = { new GameObject(), new GameObject(), new GameObject() };
        ThemeGenerator generator = new GameObject().AddComponent<ThemeGenerator>();
        generator.theme1 = new[] { themes[0] };
        generator.theme2 = new[] { themes[1] };
        generator.theme3 = new[] { themes[2] };
        generator.waitTime = 1f;

        GameObject player = new GameObject();
        player.AddComponent<HidecoinEffect>();
        player.AddComponent<MovingSound>();
        player.AddComponent<soundPlayhip>();
        Showhide showhide = player.AddComponent<Showhide>();
        GameObject coin = new GameObject { tag = "hidecoin" };
        GameObject wall = new GameObject();

        GameObject[] scene = { managers, background, generator.gameObject, player };
        Array.ForEach(scene, o => o.SendMessage("Awake"));
        Array.ForEach(scene, o => o.SendMessage("Start"));
        for (int frame = 1; frame <= 4; frame++)
        {
            // The clock moves before Update and RunInvokes, so both see this frame's time; an
            // invoke fires once for each repeat due by then.
            Time.time = frame;
            Array.ForEach(scene, o => o.SendMessage("Update"));
            generator.RunInvokes();
            Vector2 offset = renderer.material.GetTextureOffset("_MainTex");
            Console.WriteLine("t=" + frame + " texture offset: " + offset.x + ", " + offset.y + "; themes 1-3 active: " + string.Join(" ", Array.ConvertAll(themes, t => t.activeSelf)));
        }

        player.SendMessage("OnTriggerEnter", coin.AddComponent<Collider>());
        player.SendMessage("OnTriggerEnter", wall.AddComponent<Collider>());
        player.SendMessage("OnBecameInvisible");
        // Read now, because OnBecameVisible below turns the same flag back on.
        bool enabledWhenInvisible = showhide.enabled;
        player.SendMessage("OnBecameVisible");
        Console.WriteLine("coin active: " + coin.activeSelf + ", wall active: " + wall.activeSelf + ", Showhide enabled when invisible: " + enabledWhenInvisible + ", when visible: " + showhide.enabled);

        // Set after Start, so these are the values the score and progress calls read; with 1200
        // coins the tests' tiers add 10 keys, so a signed-in player's 30 keys show as 40.
        PlayerPrefs.SetInt("coin", 1200);
        PlayerPrefs.SetInt("key", 30);
        play.Login();
        play.ReportingScore(4200);
        play.ReportingProgress();
        Console.WriteLine("keys shown: " + keys.text);
        play.ShowLeaderboards();
        play.ShowAchievements();
    }
}
