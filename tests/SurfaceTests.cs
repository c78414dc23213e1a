/*
 * Checks how the surface script on a game car reacts to a trigger tagged off. Inside it, the
 * player slows from 120 to 100 and recovers on exit, dust emits at rate 100 while the car stays,
 * and the season picks the car's texture. A separate test checks that container doors take the
 * mesh the containers drew.
 */
using UnityEngine;
using Xunit;

public class ColorFindTests : SceneTest
{
    readonly GameObject car;
    readonly colorFind surface;
    readonly Collider off;

    public ColorFindTests()
    {
        car = Example.GameCar();
        surface = car.GetComponent<colorFind>();
        off = Example.Tagged("off");
    }

    [Fact]
    public void OffroadSlowsTheCarAndRaisesDust()
    {
        menu.season = 2;
        car.SendMessage("Start");
        // Season 2 picks the texture named season2.
        Assert.Equal("season2", surface.mat.mainTexture.name);

        car.SendMessage("OnTriggerEnter", off);
        Assert.Equal(100, car_controller.MaxcarSpeed);
        car.SendMessage("OnTriggerStay", off);
        Assert.Equal(100, surface.dust_ps.emission.rateOverTime);
        car.SendMessage("OnTriggerExit", off);
        Assert.Equal(120, car_controller.MaxcarSpeed);
        Assert.Equal(0, surface.dust_ps.emission.rateOverTime);
    }

    [Fact]
    public void EnemyCarKeepsThePlayersSpeed()
    {
        // An enemy car leaves MaxcarSpeed at 120; its dust object is assigned before Start.
        surface.enemyCar = true;
        surface.dust = GameObject.FindGameObjectWithTag("dust");
        car.SendMessage("Start");
        car.SendMessage("OnTriggerEnter", off);
        Assert.Equal(120, car_controller.MaxcarSpeed);
        car.SendMessage("OnTriggerExit", off);
        Assert.Equal(120, car_controller.MaxcarSpeed);
    }

    [Fact]
    public void NoDustAfterDeathOrWithVisualEffectsOff()
    {
        car.SendMessage("Start");
        // Either a death or visual effects turned off keeps the dust rate at 0.
        death.deathbool = true;
        car.SendMessage("OnTriggerStay", off);
        Assert.Equal(0, surface.dust_ps.emission.rateOverTime);
        death.deathbool = false;
        menu.VisualEff = false;
        car.SendMessage("OnTriggerStay", off);
        Assert.Equal(0, surface.dust_ps.emission.rateOverTime);
    }
}

public class ContainerTests : SceneTest
{
    [Fact]
    public void DoorsMatchTheContainersMesh()
    {
        container containers = Example.Containers();
        // Start runs 20 times so that several random mesh choices are checked. Each time, every
        // container shares one mesh and every door uses that mesh name with container replaced by
        // door.
        for (int i = 0; i < 20; i++)
        {
            containers.gameObject.SendMessage("Start");
            string mesh = containers.objects_cont[0].GetComponent<MeshFilter>().mesh.name;
            Assert.All(containers.objects_cont, g => Assert.Equal(mesh, g.GetComponent<MeshFilter>().mesh.name));
            Assert.All(containers.objects_door, g => Assert.Equal(mesh.Replace("container", "door"), g.GetComponent<MeshFilter>().mesh.name));
        }
    }
}
