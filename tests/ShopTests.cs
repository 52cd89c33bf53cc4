/*
 * Exercises the shop scene's components: a cg object wired to five player objects, the Shop's left
 * and right choice with its price and its Buy and Next buttons, buying with in-game money or
 * through billing, the statistic bars, the money label, the offer canvas and the purchase
 * unlocker. Most tests build objects with Make, set static fields or PlayerPrefs, and call Frame
 * so the components run before anything is asserted. Results are read back from statics such as
 * Shop.player_object and Controller.money, from PlayerPrefs and from Lines.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
    /// <summary>
    /// Index i holds vehicle i + 1. Garage fills the array and AssertShown reads it, so AssertShown
    /// needs Garage to have run earlier in the same test.
    /// </summary>
    readonly GameObject[] players = new GameObject[5];

    cg Garage()
    {
        var garage = Make<cg>("Player_Object_Update");
        // The names come out as Player_01 to Player_05.
        for (int i = 0; i < 5; i++)
            players[i] = new GameObject("Player_0" + (i + 1));
        garage.player_01 = players[0];
        garage.player_02 = players[1];
        garage.player_03 = players[2];
        garage.player_04 = players[3];
        garage.player_05 = players[4];
        return garage;
    }

    /// <summary>
    /// vehicle is 1-based, from 1 to 5. The check needs that object to be the only active one.
    /// GameObject.Find returns only active objects, so the check also needs it to be the object
    /// found under the name Player.
    /// </summary>
    void AssertShown(int vehicle)
    {
        for (int i = 0; i < 5; i++)
            Assert.Equal(i + 1 == vehicle, players[i].activeSelf);
        Assert.Same(players[vehicle - 1], GameObject.Find("Player"));
    }

    Shop MakeShop()
    {
        var shop = Make<Shop>("Shop");
        shop.price = Make<Text>("Price").gameObject;
        shop.button_buy = new GameObject("Buy");
        shop.button_next = new GameObject("Next");
        return shop;
    }

    [Fact]
    public void Garage_shows_only_the_chosen_vehicle_named_Player()
    {
        var garage = Garage();
        // This is set before Frame so the first update already sees vehicle 3. The later
        // SendMessage asks for a refresh without waiting for a frame.
        Shop.player_object = 3;
        Frame();
        AssertShown(3);

        Shop.player_object = 5;
        // DontRequireReceiver stops SendMessage from raising an error when no component handles
        // the message.
        garage.gameObject.SendMessage("Player_Object_Update", SendMessageOptions.DontRequireReceiver);
        AssertShown(5);
    }

    [Fact]
    public void Choosing_moves_the_garage_and_shows_price_or_next()
    {
        Garage();
        var shop = MakeShop();
        // The choice starts at vehicle 1 and vehicle 3 is marked as owned. Vehicle 2 stays
        // unowned, so the test expects Buy and a price for 2, and Next for 3.
        PlayerPrefs.SetInt("player_object", 1);
        PlayerPrefs.SetInt("player_object_03", 1);
        Frame();

        shop.Right();
        Frame();
        AssertShown(2);
        Assert.True(shop.button_buy.activeSelf);
        Assert.False(shop.button_next.activeSelf);
        Assert.Equal("60000", shop.price.GetComponent<Text>().text);

        shop.Right();
        Frame();
        AssertShown(3);
        Assert.False(shop.button_buy.activeSelf);
        Assert.True(shop.button_next.activeSelf);

        // There is no Frame before the assert, so Left must update the shown vehicle at once.
        shop.Left();
        AssertShown(2);
        shop.Next();
        Assert.Contains("LoadLevel Levels_A", Lines);
    }

    [Fact]
    public void Choice_stays_within_the_first_and_last_vehicle()
    {
        Garage();
        var shop = MakeShop();
        Frame();
        // Left from vehicle 1 must not go below 1. Six Rights are more than enough to reach the
        // last vehicle, and the choice must stop there.
        shop.Left();
        Assert.Equal(1, Shop.player_object);
        for (int i = 0; i < 6; i++)
            shop.Right();
        Assert.Equal(shop.player_object_qty, Shop.player_object);
        AssertShown(shop.player_object_qty);
    }

    [Fact]
    public void Buy_with_money_enough_pays_unlocks_and_saves()
    {
        var shop = MakeShop();
        PlayerPrefs.SetInt("player_object", 2);
        Frame();
        // Worked example: 70000 minus the 60000 price of vehicle 2 leaves 10000, and the same
        // 10000 must be saved under money.
        Controller.money = 70000;
        shop.Buy();
        Assert.Equal(10000, Controller.money);
        Assert.Equal(1, Shop.player_object_02);
        Assert.Equal(1, PlayerPrefs.GetInt("player_object_02"));
        Assert.Equal(10000, PlayerPrefs.GetInt("money"));
    }

    [Fact]
    public void Buy_short_of_money_asks_billing_which_answers_unpaid()
    {
        var shop = MakeShop();
        PlayerPrefs.SetInt("player_object", 3);
        Frame();
        // 100 is below the price, so the test expects a billing request for item02 that Lines
        // reports as not paid. Money and ownership must stay unchanged.
        Controller.money = 100;
        shop.Buy();
        Assert.Contains("Purchase item02: not paid", Lines);
        Assert.Equal(100, Controller.money);
        Assert.Equal(0, Shop.player_object_03);
        Assert.Equal(0, PlayerPrefs.GetInt("player_object_03"));
    }

    [Fact]
    public void Statistic_bars_take_the_chosen_vehicles_scale()
    {
        var statistic = Make<Statistic>("Statistic");
        statistic.speed = new GameObject("Speed");
        statistic.power = new GameObject("Power");
        // y and z are set so the test can check that only x is replaced and that y stays 2.
        statistic.speed.transform.localScale = new Vector3(1, 2, 3);
        Shop.player_object = 4;
        Frame();
        Assert.Equal(0.64f, statistic.speed.transform.localScale.x);
        Assert.Equal(2, statistic.speed.transform.localScale.y);
        Assert.Equal(0.7f, statistic.power.transform.localScale.x);
    }

    [Fact]
    public void Money_label_shows_the_money()
    {
        Make<Text>("Money").gameObject.AddComponent<Money>();
        Controller.money = 1234;
        Frame();
        Assert.Equal("1234", GameObject.Find("Money").GetComponent<Text>().text);
    }

    [Fact]
    public void Offer_shows_one_vehicle_buys_02_and_closes_to_the_levels()
    {
        var offer = Make<Canvas_Offer>("Offer");
        offer.player_02 = new GameObject("Offer_02");
        offer.player_03 = new GameObject("Offer_03");
        Frame();
        // Either vehicle may be the one offered. The NotEqual requires exactly one of the two to
        // be active.
        Assert.Equal(offer.player == 2, offer.player_02.activeSelf);
        Assert.Equal(offer.player == 3, offer.player_03.activeSelf);
        Assert.NotEqual(offer.player_02.activeSelf, offer.player_03.activeSelf);

        // Buy is expected to unlock vehicle 2, whichever vehicle is shown.
        offer.Buy();
        Assert.Equal(1, Shop.player_object_02);
        Assert.Equal(1, PlayerPrefs.GetInt("player_object_02"));
        offer.Close();
        Assert.Contains("LoadLevel Levels_A", Lines);
    }

    [Fact]
    public void Purchase_unlocker_unlocks_the_next_vehicle_and_saves_it()
    {
        // UnlockIndex 3 is expected to unlock vehicle 4, one above the index.
        new GameObject("Unlock").AddComponent<ShopUnlocker>().UnlockIndex = 3;
        Frame();
        Assert.Equal(1, Shop.player_object_04);
        Assert.Equal(1, PlayerPrefs.GetInt("player_object_04"));
    }

    [Fact]
    public void Purchase_unlocker_outside_1_to_4_unlocks_nothing()
    {
        // Indexes 0 and 5 fall outside 1 to 4, so none of vehicles 02 to 05 may be unlocked or
        // saved.
        new GameObject("Unlock_0").AddComponent<ShopUnlocker>().UnlockIndex = 0;
        new GameObject("Unlock_5").AddComponent<ShopUnlocker>().UnlockIndex = 5;
        Frame();
        Assert.Equal(0, Shop.player_object_02 + Shop.player_object_03 + Shop.player_object_04 + Shop.player_object_05);
        Assert.Equal(0, PlayerPrefs.GetInt("player_object_02") + PlayerPrefs.GetInt("player_object_05"));
    }
}
