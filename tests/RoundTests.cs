using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RoundTests : GameTest
{
    static Quaternion AboutY(double degrees) =>
        new Quaternion(0, (float)System.Math.Sin(degrees * System.Math.PI / 360), 0, (float)System.Math.Cos(degrees * System.Math.PI / 360));

    static void Near(float expected, float actual) => Assert.Equal(expected, actual, 0.01f);

    Challengers_Controller Round(int level)
    {
        PlayerPrefs.SetInt("level", level);
        PlayerPrefs.SetInt("money", 500);
        Make<Controller>("Controller");
        Make<Timer_Controller>("Timer");
        var challengers = Make<Text>("Challengers").gameObject.AddComponent<Challengers_Controller>();
        challengers.scoretable_next = Engine.Prefab("Score_Table");
        challengers.scoretable_next.AddComponent<ScoreTable_Total>();
        challengers.scoretable_next.AddComponent<Text>();
        return challengers;
    }

    [Fact]
    public void Round_counts_time_until_the_challengers_are_gone_then_shows_the_table_once()
    {
        var challengers = Round(3);
        // Half a second is 30 frames of 1/60 s, so the timer should be near 0.5; at level 3 the
        // label is expected to read 3.
        Engine.Run(0.5f);
        Assert.Equal(3, Controller.level);
        Assert.Equal(500, Controller.money);
        Assert.True(Controller.can_play);
        Near(0.5f, Timer_Controller.time);
        Assert.Equal("3", challengers.GetComponent<Text>().text);

        // Zeroing the count must close play within 0.9 s while the table is not yet shown; within
        // 2 s more the table must appear and the clock must stay frozen.
        Challengers_Controller.challengers = 0;
        Engine.Run(0.9f);
        Assert.False(Controller.can_play);
        float stopped = Timer_Controller.time;
        Assert.Null(GameObject.Find("Score_Table(Clone)"));
        Engine.Run(2);
        Assert.Equal(stopped, Timer_Controller.time);
        Assert.NotNull(GameObject.Find("Score_Table(Clone)"));
        // One payment only: the 500 saved plus the 5000 a loss pays gives 5500.
        Assert.Equal(5500, Controller.money);
    }

    [Fact]
    public void Level_above_20_ends_the_round_at_once()
    {
        // Level 25 must close play after a single frame.
        Round(25);
        Frame();
        Assert.False(Controller.can_play);
    }

    Vehicle_Creator Creator(string name, bool challenger)
    {
        var creator = Make<Vehicle_Creator>(name);
        creator.transform.position = new Vector3(5, 0, 40);
        creator.challenger = challenger;
        creator.@object = new[] { Engine.Prefab("Car") };
        creator.challenger_obj = new[] { Engine.Prefab("Challenger") };
        return creator;
    }

    [Fact]
    public void Traffic_puts_a_vehicle_or_a_challenger_at_the_creator_after_a_tenth_of_a_second()
    {
        Controller.can_play = true;
        Creator("Creator", false);
        Creator("Challenger_Creator", true);
        // Run(0.08) plays 5 frames, about 0.083 s, just short of a tenth of a second. Run(0.05)
        // then plays 3 more, to about 0.133 s, past it.
        Engine.Run(0.08f);
        Assert.Null(GameObject.Find("Car(Clone)"));
        Engine.Run(0.05f);
        // Vector3 equality here is exact, so the copy must sit at the creator's position exactly.
        Assert.Equal(new Vector3(5, 0, 40), GameObject.Find("Car(Clone)").transform.position);
        Assert.Equal(new Vector3(5, 0, 40), GameObject.Find("Challenger(Clone)").transform.position);
    }

    [Fact]
    public void Traffic_while_play_is_closed_or_a_challenger_is_active()
    {
        // can_play is still false from the base constructor, so a plain creator must make nothing
        // in 0.2 s.
        Creator("Closed", false);
        Engine.Run(0.2f);
        Assert.Null(GameObject.Find("Car(Clone)"));

        Controller.can_play = true;
        // With a challenger already active, a challenger creator is expected to make a plain car
        // instead.
        Challengers_Controller.challenger_active = true;
        Creator("Challenger_Creator", true);
        Engine.Run(0.2f);
        Assert.NotNull(GameObject.Find("Car(Clone)"));
        Assert.Null(GameObject.Find("Challenger(Clone)"));
    }

    [Fact]
    public void Vehicle_drives_along_its_own_forward_axis_and_crashes()
    {
        var vehicle = Make<Vehicle>("Car");
        // A 90-degree turn about y points the car's forward z axis along +x. One second of driving
        // is then expected to reach x near 10 with z near 0.
        vehicle.transform.rotation = AboutY(90);
        Engine.Run(1);
        Near(10, vehicle.transform.position.x);
        Near(0, vehicle.transform.position.z);
        Assert.False(vehicle.crashed);
        // SendMessage calls Crash at once, so crashed is set without playing a frame.
        vehicle.gameObject.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
        Assert.True(vehicle.crashed);
    }

    [Fact]
    public void Vehicle_body_takes_a_lane_keeps_level_and_explodes_with_its_vehicle()
    {
        // Car and body are prefabs kept out of the scene. Each Instantiate puts in a copy of both,
        // and the child copy keeps the name Body, so Find returns the one copy not yet renamed.
        var car = Engine.Prefab("Car");
        car.AddComponent<Vehicle>();
        var body = Engine.Prefab("Body").AddComponent<Vehicle_Object>();
        body.transform.parent = car.transform;
        body.effect_explosion = Engine.Prefab("Explosion");
        float[] lanes = { -6, -2, 2, 6 };
        body.position_01 = lanes[0];
        body.position_02 = lanes[1];
        body.position_03 = lanes[2];
        body.position_04 = lanes[3];
        var bodies = new Vehicle_Object[12];
        for (int i = 0; i < bodies.Length; i++)
        {
            Object.Instantiate(car);
            bodies[i] = GameObject.Find("Body").GetComponent<Vehicle_Object>();
            bodies[i].name = "Body_" + i;
        }
        // One frame lets each body take its lane; position is expected to run from 1 to 4, so
        // lanes[position - 1] is the x it must hold.
        Frame();
        foreach (var each in bodies)
            Assert.Equal(lanes[each.position - 1], each.transform.localPosition.x);

        var hit = bodies[0];
        // After a frame with this tilt, only a turn about x may remain, with y and z at zero.
        hit.transform.localRotation = new Quaternion(0.2f, 0.3f, 0.4f, 0.8f);
        Frame();
        Assert.Equal(0, hit.transform.localRotation.y);
        Assert.Equal(0, hit.transform.localRotation.z);

        hit.gameObject.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
        // Only the hit body's own vehicle crashes; a sibling copy keeps driving.
        Assert.True(hit.transform.parent.GetComponent<Vehicle>().crashed);
        Assert.False(bodies[1].transform.parent.GetComponent<Vehicle>().crashed);
        // After a second the explosion copy must be a child of the body, at the body's world
        // position.
        Engine.Run(1);
        var explosion = GameObject.Find("Explosion(Clone)").transform;
        Assert.Same(hit.transform, explosion.parent);
        Assert.Equal(hit.transform.position, explosion.position);
    }
}
