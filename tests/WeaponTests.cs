/*
 * Tests the weapon side: firing while the static Weapon.shooting flag is set, spending
 * Bullets_Controller.bullets and refilling when they run out, bullets that fly forward and remove
 * themselves, a flare that flickers while shooting, and a siren that depends on a PlayerPrefs
 * setting and Controller.can_play. Engine.Run takes a number of seconds so that rates and
 * lifetimes can be checked in seconds.
 */
using UnityEngine;
using Xunit;

public class WeaponTests : GameTest
{
    Weapon Armed()
    {
        // The sound object is made first so it exists when the Weapon first runs in Frame.
        Make<AudioSource>("Sound_Weapon");
        var weapon = Make<Weapon>("Player");
        weapon.transform.position = new Vector3(1, 2, 3);
        // (0, 0.6, 0, 0.8) is a unit quaternion, since 0.36 + 0.64 = 1, so the shot's rotation can
        // be compared with it exactly.
        weapon.transform.rotation = new Quaternion(0, 0.6f, 0, 0.8f);
        weapon.bullet = Engine.Prefab("Shot");
        Frame();
        return weapon;
    }

    [Fact]
    public void Weapon_fires_from_its_place_at_the_mode_rate_only_while_shooting()
    {
        var weapon = Armed();
        // Worked example: one second of shooting with 30 bullets is expected to fire 7 shots and
        // leave 23. After shooting stops, the count must not change.
        Bullets_Controller.bullets = 30;
        Weapon.shooting = true;
        Engine.Run(1);
        Assert.Equal(30 - 7, Bullets_Controller.bullets);
        // Instantiate names the copy Shot(Clone). It must start at the weapon's position and
        // rotation.
        var shot = GameObject.Find("Shot(Clone)").transform;
        Assert.Equal(weapon.transform.position, shot.position);
        Assert.Equal(weapon.transform.rotation, shot.rotation);

        Weapon.shooting = false;
        Engine.Run(1);
        Assert.Equal(30 - 7, Bullets_Controller.bullets);
    }

    [Fact]
    public void Weapon_with_no_bullets_refills_30_without_a_shot()
    {
        Armed();
        // Bullets are not set here. The test expects the weapon to refill to 30 within 0.1 s
        // without spawning a shot.
        Weapon.shooting = true;
        Engine.Run(0.1f);
        Assert.Equal(30, Bullets_Controller.bullets);
        Assert.Null(GameObject.Find("Shot(Clone)"));
    }

    [Fact]
    public void Bullet_flies_forward_and_is_gone_after_1_6_seconds()
    {
        var bullet = Make<Bullet>("Shot");
        Frame();
        // The bullet renames itself to bullet on its first frame. It must still exist at 1.5 s and
        // be gone by 1.6 s.
        Assert.Equal("bullet", bullet.name);
        Engine.Run(1.5f);
        Assert.Equal(300 * 91 / 60f, bullet.transform.position.z, 0.01f);
        Assert.NotNull(GameObject.Find("bullet"));
        Engine.Run(0.1f);
        Assert.Null(GameObject.Find("bullet"));
    }

    [Fact]
    public void Flare_flickers_while_shooting_is_hidden_otherwise_and_spins()
    {
        var flare = Make<Renderer>("Flare");
        flare.gameObject.AddComponent<WeaponFlare>();
        Engine.Run(0.2f);
        Assert.False(flare.enabled);
        Assert.NotEqual(0, flare.transform.rotation.y);

        Weapon.shooting = true;
        // Across ten frames the flare must be seen both enabled and disabled, which shows that it
        // flickers.
        bool shown = false, hidden = false;
        for (int i = 0; i < 10; i++)
        {
            Frame();
            shown |= flare.enabled;
            hidden |= !flare.enabled;
        }
        Assert.True(shown && hidden);
    }

    [Fact]
    public void Siren_shows_while_set_and_play_is_open()
    {
        PlayerPrefs.SetInt("siren", 1);
        Controller.can_play = true;
        var siren = Make<Renderer>("Siren");
        siren.enabled = false;
        siren.gameObject.AddComponent<Siren>();
        Frame();
        Assert.True(siren.enabled);
        // Clearing can_play must hide the siren within 0.25 s.
        Controller.can_play = false;
        Engine.Run(0.25f);
        Assert.False(siren.enabled);
    }
}
