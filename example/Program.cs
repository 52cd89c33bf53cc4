// The start: does the engine's part for one level. It lays out the level's scene as the game would,
// plays it 4 seconds on the engine stand-in and writes what the scene shows each second.
// Arguments: the level (1 when none) and the siren setting (1 when none).
using UnityEngine;
using UnityEngine.UI;

// The level and siren go into PlayerPrefs before any object exists, because Controller.Start reads
// the level from there, and no Start runs until Engine.Run plays a frame. int.Parse throws on an
// argument that is not a whole number. The scene is then built from named objects. Prefabs made by
// Engine.Prefab stay out of the scene and are handed to the components that copy them. Report
// reads labels and counters back by name, so it relies on the names given here. The closing steps
// hold fire, release it, send Crash to the first vehicle body found, and report each whole second.
PlayerPrefs.SetInt("level", args.Length > 0 ? int.Parse(args[0]) : 1);
PlayerPrefs.SetInt("siren", args.Length > 1 ? int.Parse(args[1]) : 1);

new GameObject("Controller").AddComponent<Controller>();
new GameObject("Timer").AddComponent<Timer_Controller>();
// As a prefab the score table is not in the scene until something copies it;
// Challengers_Controller gets it as scoretable_next.
var scoreTable = Engine.Prefab("ScoreTable_Win");
scoreTable.AddComponent<Text>();
scoreTable.AddComponent<ScoreTable_Total>().win = true;
scoreTable.AddComponent<Canvas_ScoreTable>();
var challengers = new GameObject("Challengers");
challengers.AddComponent<Text>();
challengers.AddComponent<Challengers_Controller>().scoretable_next = scoreTable;
var money = new GameObject("Money");
money.AddComponent<Text>();
money.AddComponent<Money>();
new GameObject("Audio_Controller");
new GameObject("HeyZap").AddComponent<HeyZap>();
new GameObject("GPGS").AddComponent<GPGS>();
new GameObject("Sound_Weapon").AddComponent<AudioSource>();

var player = new GameObject("Player");
var bullet = Engine.Prefab("Bullet");
bullet.AddComponent<Bullet>();
player.AddComponent<Weapon>().bullet = bullet;
var flare = new GameObject("Flare");
flare.transform.parent = player.transform;
flare.AddComponent<Renderer>();
flare.AddComponent<WeaponFlare>();
var siren = new GameObject("Siren");
siren.transform.parent = player.transform;
siren.AddComponent<Renderer>();
siren.AddComponent<Siren>();

var vehicle = Engine.Prefab("Vehicle");
vehicle.AddComponent<Vehicle>();
var body = Engine.Prefab("Vehicle_Body").AddComponent<Vehicle_Object>();
body.transform.parent = vehicle.transform;
// Four side offsets, 4 apart; RoundTests expects a body's localPosition.x to end as one of them.
body.position_01 = -6;
body.position_02 = -2;
body.position_03 = 2;
body.position_04 = 6;
body.effect_explosion = Engine.Prefab("Explosion");
var challenger = Engine.Prefab("Challenger");
challenger.AddComponent<Vehicle>();
for (int i = 0; i < 3; i++)
{
    var creator = new GameObject("Vehicle_Creator_0" + (i + 1)).AddComponent<Vehicle_Creator>();
    creator.transform.position = new Vector3(0, 0, 50 * (i + 1));
    creator.@object = new[] { vehicle };
    creator.challenger_obj = new[] { challenger };
    // Only the third creator, at z = 50 * 3 = 150, is marked as a challenger source.
    creator.challenger = i == 2;
}

string Label(string name) => GameObject.Find(name).GetComponent<Text>().text;

string OnOff(GameObject shown) => shown.GetComponent<Renderer>().enabled ? "on" : "off";

void Report(int second)
{
    // Find gives the first active object of that name. The prefab body is out of the scene, so a
    // hit is a copy's child, whose parent holds the Vehicle; before any copy exists the report
    // says none.
    var hit = GameObject.Find("Vehicle_Body");
    string car = hit == null ? "none"
        : hit.transform.position + (hit.transform.parent.GetComponent<Vehicle>().crashed ? " crashed" : " driving");
    System.Console.WriteLine($"{second} s: challengers {Label("Challengers")}, money {Label("Money")}, bullets {Bullets_Controller.bullets}, "
        + $"flare {OnOff(flare)}, siren {OnOff(siren)}, vehicle {car}");
}

// The fire button is held for the first two seconds, from the first frame on.
Engine.Run(1 / 60f);
Weapon.shooting = true;
// 1/60 plus 1 - 1/60 tops the run up to exactly one second, so the first report falls after the
// 60th frame.
Engine.Run(1 - 1 / 60f);
Report(1);
Engine.Run(1);
Report(2);
Weapon.shooting = false;
Engine.Run(0.5f);
GameObject.Find("Vehicle_Body")?.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
Engine.Run(0.5f);
Report(3);
Engine.Run(1);
Report(4);
