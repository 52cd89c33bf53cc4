using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the stand-in's one scene, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Empties the scene, the saved settings and the static fields before each test, lays out the
/// services that the scripts find by name, and keeps the lines that the run writes.</summary>
public abstract class GameTest
{
    protected readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        Console.SetOut(output);
        Controller.level = 0;
        Controller.money = 0;
        Controller.can_play = false;
        Controller.paused = false;
        Shop.player_object = 1;
        Shop.player_object_02 = Shop.player_object_03 = Shop.player_object_04 = Shop.player_object_05 = 0;
        Challengers_Controller.challengers = 0;
        Challengers_Controller.challenger_active = false;
        Timer_Controller.time = 0;
        Bullets_Controller.bullets = 0;
        Weapon.shooting = false;
        Canvas_Main_Menu.canvas_layer = 0;
        new GameObject("Audio_Controller");
        new GameObject("HeyZap").AddComponent<HeyZap>();
        new GameObject("GPGS").AddComponent<GPGS>();
    }

    protected static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    protected static void Frame() => Engine.Run(1 / 60f);

    protected string[] Lines => output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
}
