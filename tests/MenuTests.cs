/*
 * Tests of the pause menu and the account links build each scene by hand with the Scene helpers,
 * drive it through clicks, and move time forward with Host.Run. PauseMenu is the shared setup: a
 * pause button at (5, 4) whose six children start on top of it with their colliders off. Each
 * child is a tk2dButton aimed at the menu, and its message is its own name, except fb, which sends
 * facebook. Results are read from local positions, collider states, sounds and console text. Leave
 * runs one exit button from opening to level load and returns the level that ends up loaded.
 */
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>The pause menu and the account links.</summary>
public class MenuTests
{
    /// <summary>
    /// The close test and Colliders both walk this same list of six children.
    /// </summary>
    static readonly string[] buttons = { "rate", "back", "home", "restart", "close", "fb" };

    static Pause_Menu_New PauseMenu(bool right)
    {
        // Enter(3) runs first so the menu is built on level 3, the level that restart is expected
        // to reload.
        Enter(3);
        Pause_Menu_New menu = Add<Pause_Menu_New>("menu");
        menu.Right = right;
        GameObject pause = Button("PauseBtn", 5, 4, menu.gameObject, "pause");
        foreach (string name in buttons)
        {
            GameObject child = Make(name, 5, 4);
            child.transform.parent = pause.transform;
            // Colliders start off, like a closed menu; opening it must turn all six on.
            child.AddComponent<BoxCollider>().enabled = false;
            tk2dButton button = child.AddComponent<tk2dButton>();
            button.targetObject = menu.gameObject;
            button.messageName = name == "fb" ? "facebook" : name;
        }
        Many<AudioSource>("click");
        // The menu needs a Links_Fun object in the scene for rate and fb to have addresses to
        // open.
        Add<Links_Fun>("links").currentAccount = Links_Fun.SelectAccount.TelvoLio;
        Host.Step();
        return menu;
    }

    /// <summary>
    /// The local position is relative to PauseBtn, because each button is its child.
    /// </summary>
    static Vector3 Local(string name) { return GameObject.Find(name).transform.localPosition; }

    /// <summary>
    /// This returns true only when all six colliders match, and the first mismatch returns false.
    /// </summary>
    static bool Colliders(bool enabled)
    {
        foreach (string name in buttons)
            if (Get<BoxCollider>(name).enabled != enabled) return false;
        return true;
    }

    [Fact]
    public void Pause_opens_the_menu_and_close_puts_it_away()
    {
        PauseMenu(false);
        Click("PauseBtn");
        Assert.True(Sounds("click"));
        Assert.True(Colliders(true));
        Assert.Contains("Interstitial: ads", Console.ToString());
        // After 0.6 s the slide is over: rate, back, restart and close move down by different
        // amounts, while home and fb move sideways and home stays at y 0.
        Host.Run(0.6);
        Near(-2.31f, Local("rate").y);
        Near(-1.53f, Local("back").y);
        Near(-0.78f, Local("restart").y);
        Near(-3.07f, Local("close").y);
        Near(0.86f, Local("home").x);
        Near(1.642f, Local("fb").x);
        Assert.Equal(0, Local("home").y);

        // The click sound is stopped so the next Sounds check can only pass on a new play caused
        // by close.
        Get<AudioSource>("click").Stop();
        Click("close");
        Assert.True(Colliders(false));
        Assert.True(Sounds("click"));
        Host.Run(0.6);
        // Closing brings every child back onto PauseBtn's world position (5, 4).
        foreach (string name in buttons)
        {
            Near(5, Pos(name).x);
            Near(4, Pos(name).y);
        }
    }

    [Fact]
    public void Pause_with_Right_set_slides_home_and_fb_the_other_way()
    {
        // Right flips only the sideways moves: home and fb go to negative x, and the vertical
        // offsets stay the same.
        PauseMenu(true);
        Click("PauseBtn");
        Host.Run(0.6);
        Near(-0.86f, Local("home").x);
        Near(-1.642f, Local("fb").x);
        Near(-2.31f, Local("rate").y);
    }

    /// <summary>
    /// The level change must happen between 0.4 s and 0.6 s after the click: the menu still exists
    /// at 0.4 s, and the level is read at 0.6 s.
    /// </summary>
    static int Leave(string button)
    {
        PauseMenu(false);
        Click("PauseBtn");
        Host.Run(0.6);
        Get<AudioSource>("click").Stop();
        // Console output is cleared so the caller's interstitial checks see only what this one
        // exit wrote.
        Console.GetStringBuilder().Clear();
        AudioSource click = Get<AudioSource>("click");
        Click(button);
        Assert.True(click.isPlaying);
        Host.Run(0.4);
        Assert.NotNull(GameObject.Find("menu"));
        Host.Run(0.2);
        return Application.loadedLevel;
    }

    [Fact]
    public void Home_back_and_restart_load_their_levels_half_a_second_later()
    {
        // home loads 0 and back loads 1, both with an interstitial, while restart reloads 3
        // without one and the menu object is gone afterwards.
        Assert.Equal(0, Leave("home"));
        Assert.Contains("Interstitial: ads", Console.ToString());
        Assert.Equal(1, Leave("back"));
        Assert.Contains("Interstitial: ads", Console.ToString());
        Assert.Equal(3, Leave("restart"));
        Assert.Null(GameObject.Find("menu"));
        Assert.DoesNotContain("Interstitial", Console.ToString());
    }

    [Fact]
    public void Rate_opens_the_store_and_facebook_the_account_page()
    {
        PauseMenu(false);
        Click("PauseBtn");
        Host.Run(0.6);
        Click("rate");
        // The store address is not written at the click itself, only about 0.5 s later, whereas fb
        // writes its address at once.
        Assert.DoesNotContain("play.google.com", Console.ToString());
        Host.Run(0.5);
        Assert.Contains("https://play.google.com/store/apps/details?id=com.example.slime.maker", Console.ToString());
        Click("fb");
        Assert.Contains("https://www.facebook.com/studio-four-page/", Console.ToString());
        Assert.True(Sounds("click"));
    }

    [Fact]
    public void Links_fill_from_the_account_and_an_account_without_addresses_leaves_them()
    {
        // Three Links_Fun objects with different accounts: the first two fill more, privacy and
        // facebook with the same addresses, and the third keeps what it held.
        Enter(0);
        Links_Fun kiddy = Add<Links_Fun>("kiddy");
        kiddy.currentAccount = Links_Fun.SelectAccount.Kiddy_Kitchen_Games;
        Links_Fun norsa = Add<Links_Fun>("norsa");
        norsa.currentAccount = Links_Fun.SelectAccount.NorsaRex;
        Links_Fun dravo = Add<Links_Fun>("dravo");
        dravo.currentAccount = Links_Fun.SelectAccount.DravoDex;
        // These values are set before the first Step, so they show whether start-up overwrote the
        // fields.
        dravo.more = dravo.privacy = dravo.facebook = "as it was";
        Host.Step();

        Assert.Equal("https://play.google.com/store/apps/dev?id=1000000000000000002", kiddy.more);
        Assert.Equal("http://studio-two.example/PRIVACY%20POLICY.html", kiddy.privacy);
        Assert.Equal("https://www.facebook.com/studio-two-page/", kiddy.facebook);
        Assert.Equal(new[] { kiddy.more, kiddy.privacy, kiddy.facebook }, new[] { norsa.more, norsa.privacy, norsa.facebook });
        Assert.Equal(new[] { "as it was", "as it was", "as it was" }, new[] { dravo.more, dravo.privacy, dravo.facebook });
    }
}
