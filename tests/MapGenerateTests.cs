/*
 * Drives the map generator through a game car's triggers and checks what each trigger places: one
 * piece per trigger, spaced 240 apart along x, two end objects, trees and fences at set distances
 * from the centre line, and a piece from the list that fits the current width and surface. Each
 * test calls Start first, which clears the offroad and big flags. Trigger then forces both flags
 * before every call. The exception is the sequence test, which feeds back whatever flags the
 * previous piece left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MapGenerateTests : SceneTest
{
    readonly GameObject car;

    public MapGenerateTests()
    {
        car = Example.GameCar();
    }

    /// <summary>
    /// The placed piece is the one object at z 0 and y -2.6; end objects, trees and fences are told
    /// apart by their name prefix instead.
    /// </summary>
    static bool IsPiece(GameObject g)
    {
        return g.transform.localPosition.z == 0 && g.transform.localPosition.y == -2.6f;
    }

    static string Name(GameObject g)
    {
        // Strips the "(Clone)" suffix Unity appends to instantiated copies, so names compare
        // directly against prefab names.
        return g.name.Replace("(Clone)", "");
    }

    /// <summary>
    /// A trigger of that tag on that surface, the width flag matching the tag.
    /// </summary>
    List<GameObject> Trigger(string tag, bool offroad)
    {
        // Both flags are set before each trigger, so a transition piece placed by the previous
        // call cannot change which list the next piece is drawn from.
        mapGenerate.offroad = offroad;
        mapGenerate.big = tag == "bigroad";
        return Example.Trigger(car, Example.Tagged(tag));
    }

    [Fact]
    public void RoadTriggerPlacesTheNextSegmentAndStartResetsTheFlags()
    {
        mapGenerate.offroad = true;
        mapGenerate.big = true;
        car.SendMessage("Start");
        Assert.False(mapGenerate.offroad);
        Assert.False(mapGenerate.big);

        // Starting at 2 matches the first trigger after Start placing its piece at x 480, and the
        // second at 720.
        for (int count = 2; count <= 3; count++)
        {
            List<GameObject> placed = Trigger("road", false);
            GameObject piece = Assert.Single(placed, IsPiece);
            Assert.Equal(count * 240, piece.transform.localPosition.x);
            Assert.Contains(placed, g => g.name.StartsWith("end") && g.transform.localPosition.z == 228);
            Assert.Contains(placed, g => g.name.StartsWith("end") && g.transform.localPosition.z == -228);
            // On a narrow road every tree keeps an absolute z between 70 and 160, both bounds
            // inclusive.
            Assert.All(placed.Where(g => g.name.StartsWith("tree")), t => Assert.InRange(Math.Abs(t.transform.localPosition.z), 70, 160));
        }
    }

    [Fact]
    public void BigroadTriggerPlacesAWideSegmentWithSceneryFurtherOut()
    {
        car.SendMessage("Start");
        List<GameObject> scenery = new List<GameObject>();
        for (int i = 0; i < 20; i++)
        {
            List<GameObject> placed = Trigger("bigroad", false);
            Assert.Equal((i + 2) * 240, Assert.Single(placed, IsPiece).transform.localPosition.x);
            // These are the same six names that Allowed("bigroad", false) returns.
            Assert.Contains(Name(placed.Single(IsPiece)), new[] { "bigroad0", "bigroad1", "transitionSize4", "transitionSize5", "transitionRoad2", "transitionRoad3" });
            scenery.AddRange(placed.Where(g => g.name.StartsWith("tree") || g.name.StartsWith("fence")));
        }
        Assert.NotEmpty(scenery);
        Assert.All(scenery, g => Assert.True(Math.Abs(g.transform.localPosition.z) >= 70));
        // On the wide road trees sit further out than fences, at an absolute z of at least 113
        // against 70.
        Assert.All(scenery.Where(g => g.name.StartsWith("tree")), g => Assert.True(Math.Abs(g.transform.localPosition.z) >= 113));
    }

    /// <summary>
    /// Prefabs allowed for the piece after a trigger of that tag on that surface.
    /// </summary>
    static string[] Allowed(string tag, bool offroad)
    {
        if (tag == "road")
            return offroad
                ? new[] { "road2", "road3", "transitionSize2", "transitionSize3", "transitionRoad4", "transitionRoad5" }
                : new[] { "road0", "road1", "transitionSize0", "transitionSize1", "transitionRoad0", "transitionRoad1" };
        return offroad
            ? new[] { "bigroad2", "bigroad3", "transitionSize6", "transitionSize7", "transitionRoad6", "transitionRoad7" }
            : new[] { "bigroad0", "bigroad1", "transitionSize4", "transitionSize5", "transitionRoad2", "transitionRoad3" };
    }

    [Fact]
    public void EachTriggerPlacesOnePieceOfTheMatchingHalfAndSetsTheFlags()
    {
        car.SendMessage("Start");
        HashSet<string> seen = new HashSet<string>();
        for (int count = 2; count < 300; count++)
        {
            // The tag and surface come from the flags the previous piece left, so the loop walks
            // through transitions. They are copied first because Trigger changes them.
            string tag = mapGenerate.big ? "bigroad" : "road";
            bool offroad = mapGenerate.offroad, big = mapGenerate.big;
            List<GameObject> placed = Trigger(tag, offroad);
            string piece = Name(Assert.Single(placed, IsPiece));
            Assert.Equal(count * 240, placed.Single(IsPiece).transform.localPosition.x);
            Assert.Contains(piece, Allowed(tag, offroad));
            Assert.Equal(2, placed.Count(g => g.name.StartsWith("end") && g.transform.localPosition.x == count * 240));
            // A transitionRoad piece flips the surface flag and any other piece keeps it; for
            // example, transitionRoad4 after an offroad narrow trigger must leave offroad false.
            Assert.Equal(piece.StartsWith("transitionRoad") ? !offroad : offroad, mapGenerate.offroad);
            // transitionSize0 to 3 sort before transitionSize4 and set big true, transitionSize4
            // to 7 set it false, and any other piece keeps it; so transitionSize2 widens the road
            // and transitionSize6 narrows it.
            Assert.Equal(piece.StartsWith("transitionSize") ? piece.CompareTo("transitionSize4") < 0 : big, mapGenerate.big);
            seen.Add(tag + offroad);
        }
        // The four tag-and-surface strings, such as "roadFalse", show that the 298 random pieces
        // reached every width and surface.
        Assert.Equal(4, seen.Count);
    }

    [Fact]
    public void WideOffroadFencesStandOnEitherSideAndNeverStack()
    {
        car.SendMessage("Start");
        HashSet<string> cases = new HashSet<string>();
        for (int i = 0; i < 400; i++)
        {
            float[] fences = Trigger("bigroad", true).Where(g => g.name.StartsWith("fence"))
                .Select(g => g.transform.localPosition.z).OrderBy(z => z).ToArray();
            // Triggers that place no fence are skipped, so only actual fence layouts are counted.
            if (fences.Length > 0)
                cases.Add(string.Join(",", fences));
        }
        // Fences stand at z -70, at 70, or one on each side, and two fences never share a side.
        Assert.Equal(new[] { "-70", "-70,70", "70" }, cases.OrderBy(c => c));
    }

    [Fact]
    public void SeasonPicksTheTrees()
    {
        car.SendMessage("Start");
        foreach (int season in new[] { 0, 2 })
        {
            // The season is changed after Start, so trees follow the value read at each trigger.
            menu.season = season;
            List<string> trees = new List<string>();
            for (int i = 0; i < 20; i++)
            {
                trees.AddRange(Trigger("road", false).Where(g => g.name.StartsWith("tree")).Select(Name));
            }
            Assert.NotEmpty(trees);
            // t[4] is the digit right after "tree": season 0 allows tree3 to tree6 and season 2
            // allows tree0 to tree3, bounds inclusive.
            Assert.All(trees, t => Assert.InRange(t[4] - '0', season == 0 ? 3 : 0, season == 0 ? 6 : 3));
        }
    }
}
