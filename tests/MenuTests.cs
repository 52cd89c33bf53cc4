using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void Special_offer_holds_the_menu_layer_until_escaped()
    {
        Make<Canvas_SpecialOffer>("Special_Offer");
        // One frame runs the script's Start and then its Update.
        Frame();
        Assert.Equal(1, Canvas_Main_Menu.canvas_layer);

        // Press makes GetKeyDown true during the next frame only, so one Frame is enough for
        // Escape to be seen.
        Engine.Press(KeyCode.Escape);
        Frame();
        Assert.Equal(0, Canvas_Main_Menu.canvas_layer);
        Assert.Null(GameObject.Find("Special_Offer"));
    }

    [Fact]
    public void Rate_opens_the_store_and_saves_rated_and_close_quits()
    {
        var rate = Make<Canvas_Rate>("Rate");
        Frame();
        Assert.DoesNotContain("Quit", Lines);
        rate.Rate();
        Assert.Contains("OpenURL market://details?id=com.welrotra.motopolicehd", Lines);
        Assert.Equal(1, PlayerPrefs.GetInt("rated"));
        rate.Close();
        Assert.Contains("Quit", Lines);
    }

    [Fact]
    public void Rate_screen_once_rated_quits_at_start()
    {
        PlayerPrefs.SetInt("rated", 1);
        Make<Canvas_Rate>("Rate");
        Frame();
        // The exact order matters: the banner line, then Quit, with nothing between.
        Assert.Equal(new[] { "HeyZap Banner_Show", "Quit" }, Lines);
    }

    [Fact]
    public void Score_table_buttons_open_the_next_screens_and_services()
    {
        // Each call builds a fresh table and plays one frame, so its Start has run before a button
        // is pressed.
        Canvas_ScoreTable Table()
        {
            var table = Make<Canvas_ScoreTable>("Table");
            table.next = Engine.Prefab("Levels");
            table.loading_mainmenu = Engine.Prefab("Loading");
            Frame();
            return table;
        }

        Controller.level = 7;
        Table().Next();
        Frame();
        // Next is expected to save Controller.level, here 7, as the level.
        Assert.Equal(7, PlayerPrefs.GetInt("level"));
        Assert.NotNull(GameObject.Find("Levels(Clone)"));
        Assert.Null(GameObject.Find("Table"));

        Controller.level = 8;
        Table().Restart();
        Frame();
        // Restart at level 8 must leave the saved level at the 7 from the step before.
        Assert.Equal(7, PlayerPrefs.GetInt("level"));
        Assert.Null(GameObject.Find("Table"));

        Controller.paused = true;
        Table().MainMenu();
        Frame();
        Assert.False(Controller.paused);
        Assert.NotNull(GameObject.Find("Loading(Clone)"));
        Assert.Null(GameObject.Find("Table"));

        // Clearing the writer drops earlier tables' lines, so the exact list below is only what
        // this table's Start and its three buttons write.
        output.GetStringBuilder().Clear();
        var table = Table();
        table.Ranking();
        table.Leaderboard();
        table.Share();
        Assert.Equal(new[] { "HeyZap Banner_Show", "GPGS Login", "GPGS ShowLeaderBoard", "GPGS ShowLeaderBoard", "share" }, Lines);
    }

    [Fact]
    public void Round_reward_pays_a_win_by_time_and_a_loss_5000()
    {
        var win = Make<Text>("Win").gameObject.AddComponent<ScoreTable_Total>();
        win.win = true;
        Controller.level = 3;
        Controller.money = 100;
        // A win at 2.5 s and level 3 must pay 2500, taking money from 100 to 2600 and the level
        // from 3 to 4, all saved.
        Timer_Controller.time = 2.5f;
        Frame();
        Assert.Equal("+2500", win.GetComponent<Text>().text);
        Assert.Equal(2600, Controller.money);
        Assert.Equal(4, Controller.level);
        Assert.Equal(4, PlayerPrefs.GetInt("level"));
        Assert.Equal(2600, PlayerPrefs.GetInt("money"));
        Assert.Equal(2500, PlayerPrefs.GetInt("score"));

        // A loss must add 5000 to the 2600 just saved, giving 7600, and leave the level at 4.
        Object.Destroy(win.gameObject);
        var loss = Make<Text>("Loss").gameObject.AddComponent<ScoreTable_Total>();
        Frame();
        Assert.Equal("+5000", loss.GetComponent<Text>().text);
        Assert.Equal(7600, PlayerPrefs.GetInt("money"));
        Assert.Equal(4, Controller.level);
    }

    [Fact]
    public void Stars_turn_minus_0_6_degrees_a_frame_about_z()
    {
        var star = Make<RectTransform>("Star");
        star.gameObject.AddComponent<Star_Rotate>();
        var offerStar = Make<RectTransform>("Offer_Star");
        offerStar.gameObject.AddComponent<Special_Offer_Star_Rotate>();
        // Ten frames at -0.6 degrees give -6 degrees about z. A quaternion stores the sine of half
        // the angle, so z is expected to be sin(-3 degrees), about -0.0523.
        Engine.Run(10 / 60f);
        float z = (float)System.Math.Sin(-3 * System.Math.PI / 180);
        Assert.Equal(z, star.rotation.z, 0.0001f);
        Assert.Equal(z, offerStar.rotation.z, 0.0001f);
    }
}
