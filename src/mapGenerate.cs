/*
 * Builds a track one segment at a time from trigger hits. When a collider tagged "road" or
 * "bigroad" enters this object's trigger, it spawns the next segment 240 units further along x,
 * with end pieces, scenery, fences, props and obstacles. One roll per hit (randmap) picks a plain
 * segment, a width transition or a surface transition. The static flags offroad and big carry the
 * current surface and width from one hit to the next and are shared by every instance. Start
 * clears both flags. The "road" and "bigroad" branches mirror each other, and the big one uses
 * wider side offsets and extra lanes.
 */
using UnityEngine;

/// <summary>
/// Every prefab array is indexed with fixed ranges below, so each array must hold at least as many
/// entries as the highest index used for it, or Instantiate throws IndexOutOfRangeException.
/// </summary>
public class mapGenerate : MonoBehaviour
{
    /// <summary>
    /// Normal-width segments: indices 0–1 are used while offroad is false, 2–3 while it is true.
    /// </summary>
    public GameObject[] roads;
    /// <summary>
    /// Wide segments, split the same way: 0–1 on-road, 2–3 off-road.
    /// </summary>
    public GameObject[] bigroads;

    /// <summary>
    /// Shared surface state. Each randmap 4 roll flips it, and every later prefab choice in both
    /// branches reads it to pick the on-road or off-road variant.
    /// </summary>
    public static bool offroad = false;
    /// <summary>
    /// Shared width state. It is set true when a normal segment rolls a width transition and false
    /// when a wide one does. It is not read in this class.
    /// </summary>
    public static bool big = false;

    /// <summary>
    /// End pieces for both sides of a segment. Normal hits draw the far piece from 0–2 and big hits
    /// draw it from 0–1. Both draw the near piece from 3–5.
    /// </summary>
    public GameObject[] ends;
    /// <summary>
    /// Surface transitions. Normal width uses 0–1 to go off-road and 4–5 to come back. Wide uses
    /// 2–3 and 6–7 for the same changes.
    /// </summary>
    public GameObject[] transitionRoad;
    /// <summary>
    /// Width transitions. Normal width uses 0–1 (on-road) or 2–3 (off-road) to widen. Wide uses 4–5
    /// or 6–7 to narrow.
    /// </summary>
    public GameObject[] transitionSize;
    /// <summary>
    /// Indices 3–6 are used when menu.season is 0 and 0–3 otherwise, so index 3 appears in both
    /// sets.
    /// </summary>
    public GameObject[] tree;
    public GameObject[] stone;
    /// <summary>
    /// Index 0 is the off-road fence and index 1 the on-road fence.
    /// </summary>
    public GameObject[] fence;

    public GameObject[] bigobj;
    public GameObject[] smallobj;
    public GameObject[] allobj;
    public GameObject[] obstacle;
    public GameObject[] obstacleCar;
    /// <summary>
    /// zcor[0] is the z of the near end piece. zcor[1] and zcor[2] are the z positions of the
    /// roadside props spawned on normal-width segments.
    /// </summary>
    public float[] zcor;

    /// <summary>
    /// Y rotation in degrees applied only to the near end piece.
    /// </summary>
    public float yrot;

    /// <summary>
    /// The roll for the current hit: 0 is a width transition, 4 is a surface transition, and 1–3 is
    /// a plain segment with scenery.
    /// </summary>
    int randmap = 0;
    /// <summary>
    /// Segment counter. Each hit increments it before placing, so with the starting value of 1 the
    /// first spawned segment lands at x = 2 * 240 = 480, the next at 720, and so on.
    /// </summary>
    int count = 1;

    // Start is called before the first frame update
    public void Start()
    {
        // Static fields outlive scene reloads, so without this reset a new run would begin with
        // the last run's surface and width.
        offroad = false;
        big = false;
    }

    /// <summary>
    /// The whole layout happens here. Each block re-rolls its own random values, so two hits never
    /// share a decision except through the static flags.
    /// </summary>
    private void OnTriggerEnter(Collider col)
    {
        // The tag comparison selects the normal-width layout. A collider with any other tag spawns
        // nothing.
        if (col.gameObject.tag == "road")
        {
            // Incrementing first means the new segment sits one slot beyond the last one placed.
            count++;
            // The int overload of Random.Range excludes its maximum, so this yields 0–4: a 1-in-5
            // chance each for a width or surface transition, and 3-in-5 for a plain segment.
            randmap = Random.Range(0, 5);
            // The far end piece sits at a fixed z of 228 and shares the segment's x.
            GameObject plane1 = Instantiate(ends[Random.Range(0, 3)], new Vector3(count * 240, -2.6f, 228), Quaternion.identity);
            Quaternion rotEnd = Quaternion.Euler(new Vector3(0, yrot, 0));
            // The near end piece takes its z from zcor[0] and its facing from yrot.
            GameObject plane2 = Instantiate(ends[Random.Range(3, 6)], new Vector3(count * 240, -2.6f, zcor[0]), rotEnd);
            // A width transition replaces the plain segment at this slot. The surface flag picks
            // which of the two transition pairs to use.
            if (randmap == 0)
            {
                big = true;
                if (offroad == false)
                {
                    GameObject transitionObj3 = Instantiate(transitionSize[Random.Range(0, 2)], new Vector3(count * 240, -2.6f, 0), Quaternion.identity);
                }
                else
                {
                    GameObject transitionObj4 = Instantiate(transitionSize[Random.Range(2, 4)], new Vector3(count * 240, -2.6f, 0), Quaternion.identity);
                }
            }
            // Flipping offroad before the later blocks run means the car block at the end of this
            // method already uses the new surface. The other scenery and obstacle blocks are
            // skipped on transition rolls.
            if (randmap == 4)
            {
                if (offroad == false)
                {
                    offroad = true;
                    GameObject transitionObj = Instantiate(transitionRoad[Random.Range(0, 2)], new Vector3(count * 240, -2.6f, 0), Quaternion.identity);

                }
                else
                {
                    offroad = false;
                    GameObject transitionObj2 = Instantiate(transitionRoad[Random.Range(4, 6)], new Vector3(count * 240, -2.6f, 0), Quaternion.identity);

                }
            }
            // Only plain rolls (1–3) place a regular segment, so each slot gets exactly one of
            // segment, width transition or surface transition.
            if (randmap != 4 && randmap != 0)
            {
                if (offroad == false)
                {
                    GameObject plane = Instantiate(roads[Random.Range(0, 2)], new Vector3(count * 240, -2.6f, 0), Quaternion.identity);
                }
                else
                {
                    GameObject plane = Instantiate(roads[Random.Range(2, 4)], new Vector3(count * 240, -2.6f, 0), Quaternion.identity);
                }
            }
            // x is 0–3, and the loop below runs x + 1 times, so 1–4 tree pairs are placed.
            int x = Random.Range(0, 4);
            if (randmap != 4 && randmap != 0)
            {
                // Each pass places one tree on each side. The positions are 300–500 ahead of this
                // object's own x, mirrored across z = 0.
                for (int i = 0; i <= x; i++)
                {
                    // menu.season selects the tree set. Season 0 draws indices 3–6, and any other
                    // value draws 0–3.
                    if (menu.season == 0)
                    {
                        GameObject tree1 = Instantiate(tree[Random.Range(3, 7)], new Vector3(gameObject.transform.position.x + Random.Range(300f, 500f), 0, Random.Range(70f, 160f)), Quaternion.identity);
                        GameObject tree2 = Instantiate(tree[Random.Range(3, 7)], new Vector3(gameObject.transform.position.x + Random.Range(300f, 500f), 0, Random.Range(-70f, -160f)), Quaternion.identity);
                    }
                    else
                    {
                        GameObject tree3 = Instantiate(tree[Random.Range(0, 4)], new Vector3(gameObject.transform.position.x + Random.Range(300f, 500f), 0, Random.Range(70f, 160f)), Quaternion.identity);
                        GameObject tree4 = Instantiate(tree[Random.Range(0, 4)], new Vector3(gameObject.transform.position.x + Random.Range(300f, 500f), 0, Random.Range(-70f, -160f)), Quaternion.identity);
                    }
                }
                // Stones follow the same 1–4 pair count. They start slightly farther out (80) than
                // trees (70) on each side.
                int r = Random.Range(0, 4);
                for (int i = 0; i <= r; i++)
                {
                    GameObject stone1 = Instantiate(stone[Random.Range(0, 3)], new Vector3(gameObject.transform.position.x + Random.Range(300f, 500f), 0, Random.Range(80f, 160f)), Quaternion.identity);
                    GameObject stone2 = Instantiate(stone[Random.Range(0, 3)], new Vector3(gameObject.transform.position.x + Random.Range(300f, 500f), 0, Random.Range(-80f, -160f)), Quaternion.identity);
                }
            }
            // rc picks one roadside feature: 0 is fences, 1 is a small centre prop, 2 is a side
            // prop. randObstacle and randFence also gate the obstacle and car blocks further down.
            int rc = Random.Range(0, 3);
            int randObstacle = Random.Range(0, 5);
            int randFence = Random.Range(0, 2);
            // Fences appear only on plain segments. They are always centred 402 ahead of this
            // object, at the road edges z = ±33.4.
            if (rc == 0 && randmap != 4 && randmap != 0)
            {
                if (offroad == false)
                {
                    if (randFence == 0)
                    {
                        // With a single fence, the side is a coin flip. An obstacle (obstacle[0]
                        // or [1] by side) appears only when randObstacle is also 0, so with one
                        // on-road fence that chance is 1 in 5.
                        int fenceSide = Random.Range(0, 2);
                        if (fenceSide == 0)
                        {
                            GameObject Fence = Instantiate(fence[1], new Vector3(gameObject.transform.position.x + 402, 3.40000f, 33.4f), Quaternion.identity);
                            if (randObstacle == 0)
                            {
                                GameObject obs = Instantiate(obstacle[0], new Vector3(gameObject.transform.position.x + Random.Range(370, 430), 3.40000f, -1), Quaternion.identity);
                            }
                        }
                        else
                        {
                            GameObject Fence = Instantiate(fence[1], new Vector3(gameObject.transform.position.x + 402, 3.40000f, -33.4f), Quaternion.identity);
                            if (randObstacle == 0)
                            {
                                GameObject obs = Instantiate(obstacle[1], new Vector3(gameObject.transform.position.x + Random.Range(370, 430), 3.40000f, -1), Quaternion.identity);
                            }
                        }
                    }
                    else
                    {
                        // randFence 1 places fences on both edges with no obstacle. The same
                        // randFence value also unlocks the car block at the end.
                        GameObject Fence = Instantiate(fence[1], new Vector3(gameObject.transform.position.x + 402, 3.40000f, -33.4f), Quaternion.identity);
                        GameObject Fence2 = Instantiate(fence[1], new Vector3(gameObject.transform.position.x + 402, 3.40000f, 33.4f), Quaternion.identity);
                    }
                }
                else
                {
                    // Off-road fences use fence[0] at the same positions and never add an
                    // obstacle.
                    if (randFence == 0)
                    {
                        int fenceSide = Random.Range(0, 2);
                        if (fenceSide == 0)
                        {
                            GameObject Fence = Instantiate(fence[0], new Vector3(gameObject.transform.position.x + 402, 3.40000f, 33.4f), Quaternion.identity);
                        }
                        else
                        {
                            GameObject Fence = Instantiate(fence[0], new Vector3(gameObject.transform.position.x + 402, 3.40000f, -33.4f), Quaternion.identity);
                        }
                    }
                    else
                    {
                        GameObject Fence = Instantiate(fence[0], new Vector3(gameObject.transform.position.x + 402, 3.40000f, -33.4f), Quaternion.identity);
                        GameObject Fence2 = Instantiate(fence[0], new Vector3(gameObject.transform.position.x + 402, 3.40000f, 33.4f), Quaternion.identity);
                    }
                }
            }
            // The small centre prop is withheld when randObstacle is 1 or 2. The obstacle blocks
            // below are then active for this rc, so the two cannot land together.
            if (rc == 1 && randmap != 0 && randmap != 4)
            {
                // On-road it picks either of smallobj 0–1. Off-road it always uses smallobj[1].
                if (offroad == false && randObstacle != 1 && randObstacle != 2)
                {
                    GameObject ObjSmall = Instantiate(smallobj[Random.Range(0, 2)], new Vector3(gameObject.transform.position.x + Random.Range(380f, 420f), 3.40000f, 0), Quaternion.identity);
                }
                if (offroad == true && randObstacle != 1 && randObstacle != 2)
                {
                    GameObject ObjSmall = Instantiate(smallobj[1], new Vector3(gameObject.transform.position.x + Random.Range(380f, 420f), 3.40000f, 0), Quaternion.identity);
                }
            }

            // objtype 0 places one of allobj 0–3 at zcor[1] on either surface. objtype 1 places
            // allobj[4] at zcor[2], but only on-road.
            if (rc == 2 && randmap != 0 && randmap != 4)
            {
                int objtype = Random.Range(0, 2);
                if (objtype == 0)
                {
                    GameObject Objall = Instantiate(allobj[Random.Range(0, 4)], new Vector3(gameObject.transform.position.x + Random.Range(370f, 450f), 3.40000f, zcor[1]), Quaternion.identity);
                }
                if (objtype == 1 && offroad == false)
                {

                    GameObject Objall = Instantiate(allobj[4], new Vector3(gameObject.transform.position.x + Random.Range(380f, 440f), 3.40000f, zcor[2]), Quaternion.identity);
                }
            }
            // Obstacle placements for randObstacle 1 need rc to be 1 or 2. They are not gated on
            // randmap, so they can also land on transition slots.
            if (randObstacle == 1 && rc != 0)
            {
                int randomObs = Random.Range(0, 3);
                // Case 0 is a single obstacle near the centre line (z = -1), 370–430 ahead.
                if (randomObs == 0)
                {
                    GameObject obs = Instantiate(obstacle[0], new Vector3(gameObject.transform.position.x + Random.Range(370f, 430f), 3.40000f, -1), Quaternion.identity);
                }
                if (randomObs == 1)
                {
                    // Case 1 turns the obstacle 90° across the lane at z = -18. On-road it draws
                    // from indices 2–3 and off-road from 4–5.
                    Quaternion rotObs = Quaternion.Euler(new Vector3(0, 90, 0));
                    if (offroad == false)
                    {
                        GameObject obs = Instantiate(obstacle[Random.Range(2, 4)], new Vector3(gameObject.transform.position.x + Random.Range(350f, 480f), 3.40000f, -18), rotObs);
                    }
                    else
                    {
                        GameObject obs = Instantiate(obstacle[Random.Range(4, 6)], new Vector3(gameObject.transform.position.x + Random.Range(350f, 480f), 3.40000f, -18), rotObs);
                    }
                }
                // Case 2 off-road uses indices 6–7 at the road edge (z = -33.3). On-road it falls
                // back to 4–5 at z = -18, turned -90°.
                if (randomObs == 2)
                {
                    if (offroad == true)
                    {

                        Quaternion rotObs = Quaternion.Euler(new Vector3(0, 90, 0));
                        GameObject obs = Instantiate(obstacle[Random.Range(6, 8)], new Vector3(gameObject.transform.position.x + Random.Range(350f, 480f), 3.40000f, -33.3f), rotObs);
                    }
                    else
                    {
                        Quaternion rotObs = Quaternion.Euler(new Vector3(0, -90, 0));
                        GameObject obs = Instantiate(obstacle[Random.Range(4, 6)], new Vector3(gameObject.transform.position.x + Random.Range(350f, 480f), 3.40000f, -18), rotObs);
                    }
                }
            }
            // This mirrors the randObstacle 1 block onto the positive side. It uses obstacle[1]
            // for the centre case and z = 18 / 33.3 for the lanes, and every rotation in it is
            // -90°.
            if (randObstacle == 2 && rc != 0)
            {
                int randomObs = Random.Range(0, 3);
                if (randomObs == 0)
                {
                    GameObject obs = Instantiate(obstacle[1], new Vector3(gameObject.transform.position.x + Random.Range(370f, 430f), 3.40000f, -1), Quaternion.identity);
                }
                if (randomObs == 1)
                {
                    Quaternion rotObs = Quaternion.Euler(new Vector3(0, -90, 0));
                    if (offroad == false)
                    {
                        GameObject obs = Instantiate(obstacle[Random.Range(2, 4)], new Vector3(gameObject.transform.position.x + Random.Range(350f, 480f), 3.40000f, 18), rotObs);
                    }
                    else
                    {
                        GameObject obs = Instantiate(obstacle[Random.Range(4, 6)], new Vector3(gameObject.transform.position.x + Random.Range(350f, 480f), 3.40000f, 18), rotObs);
                    }
                }
                if (randomObs == 2)
                {
                    if (offroad == true)
                    {

                        Quaternion rotObs = Quaternion.Euler(new Vector3(0, -90, 0));
                        GameObject obs = Instantiate(obstacle[Random.Range(6, 8)], new Vector3(gameObject.transform.position.x + Random.Range(350f, 480f), 3.40000f, 33.3f), rotObs);
                    }
                    else
                    {
                        Quaternion rotObs = Quaternion.Euler(new Vector3(0, -90, 0));
                        GameObject obs = Instantiate(obstacle[Random.Range(4, 6)], new Vector3(gameObject.transform.position.x + Random.Range(350f, 480f), 3.40000f, 18), rotObs);
                    }
                }
            }
            // && binds tighter than ||, so this reads (randObstacle is 3 or 4) and randFence is 1:
            // a 2/5 × 1/2 = 1-in-5 chance. It ignores rc and randmap, so cars also appear on
            // transition slots.
            if (randObstacle == 3 && randFence != 0 || randObstacle == 4 && randFence != 0)
            {
                Quaternion rotObs = Quaternion.Euler(new Vector3(0, 90, 0));
                // On-road cars draw obstacleCar 0–2 and off-road cars draw 1–3, so index 1 and 2
                // appear on both surfaces.
                if (offroad == false)
                {
                    int randObj1 = Random.Range(1, 2);
                    int randObj2 = Random.Range(1, 2);
                    for (int i = 1; i <= randObj1; i++)
                    {
                        // Car spacing steps 80 units per pass starting at 270. For i = 1 the car
                        // sits at this object's x + 350, in the lane at z = -18.
                        GameObject objX1 = Instantiate(obstacleCar[Random.Range(0, 3)], new Vector3(gameObject.transform.position.x + 270 + i * 80, 5.83f, -18), rotObs);
                    }
                    for (int i = 1; i <= randObj2; i++)
                    {
                        // The second loop places the matching car in the opposite lane at z = 18.
                        GameObject objX2 = Instantiate(obstacleCar[Random.Range(0, 3)], new Vector3(gameObject.transform.position.x + 270 + i * 80, 5.83f, 18), rotObs);
                    }
                }
                else
                {
                    int randObj1 = Random.Range(1, 2);
                    int randObj2 = Random.Range(1, 2);
                    for (int i = 1; i <= randObj1; i++)
                    {
                        GameObject objX1 = Instantiate(obstacleCar[Random.Range(1, 4)], new Vector3(gameObject.transform.position.x + 270 + i * 80, 5.83f, -18), rotObs);
                    }
                    for (int i = 1; i <= randObj2; i++)
                    {
                        GameObject objX2 = Instantiate(obstacleCar[Random.Range(1, 4)], new Vector3(gameObject.transform.position.x + 270 + i * 80, 5.83f, 18), rotObs);
                    }
                }
            }
        }
        // The wide-road layout follows the same order as above, with wider offsets. A collider
        // tagged "road" runs only the first branch, since one tag cannot match both strings.
        if (col.gameObject.tag == "bigroad")
        {
            count++;
            // Here the far end piece is drawn only from 0–1, unlike the 0–2 range used for normal
            // width.
            GameObject plane = Instantiate(ends[Random.Range(0, 2)], new Vector3(count * 240, -2.6f, 228), Quaternion.identity);
            Quaternion rotEnd = Quaternion.Euler(new Vector3(0, yrot, 0));
            GameObject plane1 = Instantiate(ends[Random.Range(3, 6)], new Vector3(count * 240, -2.6f, zcor[0]), rotEnd);
            // The roll comes after the end pieces here, but it is used the same way: 0 narrows, 4
            // switches surface, and 1–3 is plain.
            randmap = Random.Range(0, 5);
            // Narrowing clears big. transitionSize 4–5 is used on-road and 6–7 off-road.
            if (randmap == 0)
            {
                big = false;
                if (offroad == false)
                {
                    GameObject transitionObj5 = Instantiate(transitionSize[Random.Range(4, 6)], new Vector3(count * 240, -2.6f, 0), Quaternion.identity);
                }
                else
                {
                    GameObject transitionObj6 = Instantiate(transitionSize[Random.Range(6, 8)], new Vector3(count * 240, -2.6f, 0), Quaternion.identity);
                }
            }
            // The surface toggle uses the wide transition sets: 2–3 to go off-road and 6–7 to
            // return.
            if (randmap == 4)
            {
                if (offroad == false)
                {
                    offroad = true;
                    GameObject transitionObj7 = Instantiate(transitionRoad[Random.Range(2, 4)], new Vector3(count * 240, -2.6f, 0), Quaternion.identity);

                }
                else
                {
                    offroad = false;
                    GameObject transitionObj8 = Instantiate(transitionRoad[Random.Range(6, 8)], new Vector3(count * 240, -2.6f, 0), Quaternion.identity);

                }
            }
            // Plain rolls place a wide segment, using bigroads 0–1 or 2–3 by surface.
            if (randmap != 4 && randmap != 0)
            {
                if (offroad == false)
                {
                    GameObject plane2 = Instantiate(bigroads[Random.Range(0, 2)], new Vector3(count * 240, -2.6f, 0), Quaternion.identity);
                }
                else
                {
                    GameObject plane2 = Instantiate(bigroads[Random.Range(2, 4)], new Vector3(count * 240, -2.6f, 0), Quaternion.identity);
                }
            }
            // Tree and stone counts match the normal branch at 1–4 pairs. The counts are kept
            // outside the wider roadway.
            int x = Random.Range(0, 4);
            if (randmap != 4 && randmap != 0)
            {
                for (int i = 0; i <= x; i++)
                {

                    if (menu.season == 0)
                    {
                        // Wide trees start at |z| = 113 instead of 70, leaving the extra road
                        // width clear.
                        GameObject tree5 = Instantiate(tree[Random.Range(3, 7)], new Vector3(gameObject.transform.position.x + Random.Range(300f, 500f), 0, Random.Range(113f, 160f)), Quaternion.identity);
                        GameObject tree6 = Instantiate(tree[Random.Range(3, 7)], new Vector3(gameObject.transform.position.x + Random.Range(300f, 500f), 0, Random.Range(-113f, -160f)), Quaternion.identity);
                    }
                    else
                    {
                        GameObject tree3 = Instantiate(tree[Random.Range(0, 4)], new Vector3(gameObject.transform.position.x + Random.Range(300f, 500f), 0, Random.Range(113f, 160f)), Quaternion.identity);
                        GameObject tree4 = Instantiate(tree[Random.Range(0, 4)], new Vector3(gameObject.transform.position.x + Random.Range(300f, 500f), 0, Random.Range(-113f, -160f)), Quaternion.identity);
                    }
                }
                // Wide stones start at |z| = 123 instead of 80.
                int r = Random.Range(0, 4);
                for (int i = 0; i <= r; i++)
                {
                    GameObject stone1 = Instantiate(stone[Random.Range(0, 3)], new Vector3(gameObject.transform.position.x + Random.Range(300f, 500f), 0, Random.Range(123f, 160f)), Quaternion.identity);
                    GameObject stone2 = Instantiate(stone[Random.Range(0, 3)], new Vector3(gameObject.transform.position.x + Random.Range(300f, 500f), 0, Random.Range(-123f, -160f)), Quaternion.identity);
                }
            }
            // These three rolls mirror the normal branch, but the obstacle blocks below here need
            // rc == 2 instead of rc != 0.
            int rc = Random.Range(0, 3);
            int randObstacle = Random.Range(0, 5);
            int randFence = Random.Range(0, 2);
            // Wide fences stand at z = ±70 instead of ±33.4, still 402 ahead.
            if (rc == 0 && randmap != 4 && randmap != 0)
            {
                if (offroad == false)
                {
                    if (randFence == 0)
                    {
                        int fenceSide = Random.Range(0, 2);
                        if (fenceSide == 0)
                        {
                            // Note the side pairing differs from normal width: the +70 fence pairs
                            // with obstacle[1] in 4–30 and the -70 fence with obstacle[0] in -30
                            // to -5.
                            GameObject Fence = Instantiate(fence[1], new Vector3(gameObject.transform.position.x + 402, 3.40000f, 70f), Quaternion.identity);
                            if (randObstacle == 0)
                            {
                                GameObject obs = Instantiate(obstacle[1], new Vector3(gameObject.transform.position.x + Random.Range(380f, 420f), 3.40000f, Random.Range(4f, 30f)), Quaternion.identity);
                            }
                        }
                        else
                        {
                            GameObject Fence = Instantiate(fence[1], new Vector3(gameObject.transform.position.x + 402, 3.40000f, -70), Quaternion.identity);
                            if (randObstacle == 0)
                            {
                                GameObject obs = Instantiate(obstacle[0], new Vector3(gameObject.transform.position.x + Random.Range(380f, 420f), 3.40000f, Random.Range(-30f, -5f)), Quaternion.identity);
                            }
                        }
                    }
                    else
                    {
                        GameObject Fence = Instantiate(fence[1], new Vector3(gameObject.transform.position.x + 402, 3.40000f, -70), Quaternion.identity);
                        GameObject Fence2 = Instantiate(fence[1], new Vector3(gameObject.transform.position.x + 402, 3.40000f, 70f), Quaternion.identity);
                    }
                }
                else
                {
                    if (randFence == 0)
                    {
                        int fenceSide = Random.Range(0, 2);
                        if (fenceSide == 0)
                        {
                            GameObject Fence = Instantiate(fence[0], new Vector3(gameObject.transform.position.x + 402, 3.40000f, 70), Quaternion.identity);
                        }
                        else
                        {
                            GameObject Fence = Instantiate(fence[0], new Vector3(gameObject.transform.position.x + 402, 3.40000f, -70), Quaternion.identity);
                        }
                    }
                    else
                    {
                        GameObject Fence = Instantiate(fence[0], new Vector3(gameObject.transform.position.x + 402, 3.40000f, -70), Quaternion.identity);
                        GameObject Fence2 = Instantiate(fence[0], new Vector3(gameObject.transform.position.x + 402, 3.40000f, 70), Quaternion.identity);
                    }
                }
            }

            // The big centre prop appears only on-road. Off-road, rc 1 leaves the slot without a
            // prop, and the obstacle blocks are skipped for rc 1 too.
            if (rc == 1 && randmap != 0 && randmap != 4)
            {
                if (offroad == false)
                {
                    GameObject Objbig = Instantiate(bigobj[Random.Range(0, 2)], new Vector3(gameObject.transform.position.x + Random.Range(380f, 420f), 3.40000f, 0), Quaternion.identity);
                }
            }
            // randobj rolls 0–3, but only 0 and 1 place anything. That makes a side prop at z =
            // -80 or -76 a 1-in-2 chance on-road and 1-in-4 off-road.
            if (rc == 2 && randmap != 0 && randmap != 4)
            {
                int randobj = Random.Range(0, 4);
                if (randobj == 0)
                {
                    GameObject Objall = Instantiate(allobj[Random.Range(0, 4)], new Vector3(gameObject.transform.position.x + Random.Range(370f, 430f), 3.40000f, -80), Quaternion.identity);
                }
                if (randobj == 1 && offroad == false)
                {
                    GameObject Objall = Instantiate(allobj[4], new Vector3(gameObject.transform.position.x + Random.Range(380f, 420f), 3.40000f, -76), Quaternion.identity);
                }
            }
            // Wide obstacles for randObstacle 1 require rc == 2, so they never share a hit with
            // the fence or big centre prop.
            if (randObstacle == 1 && rc != 0 && rc != 1)
            {
                int randomObs = Random.Range(0, 3);
                if (randomObs == 0)
                {
                    // The centre obstacle is scattered across z 1–28 instead of a fixed line.
                    GameObject obs = Instantiate(obstacle[1], new Vector3(gameObject.transform.position.x + Random.Range(370f, 430f), 3.40000f, Random.Range(1f, 28f)), Quaternion.identity);
                }
                if (randomObs == 1)
                {
                    Quaternion rotObs = Quaternion.Euler(new Vector3(0, 90, 0));
                    // The coin flip picks one of the two negative-side lanes: z = -18 (inner) or z
                    // = -53 (outer).
                    int rand = Random.Range(0, 2);
                    if (rand == 1)
                    {
                        if (offroad == false)
                        {
                            GameObject obs = Instantiate(obstacle[Random.Range(2, 4)], new Vector3(gameObject.transform.position.x + Random.Range(350f, 480f), 3.40000f, -18), rotObs);
                        }
                        else
                        {
                            GameObject obs = Instantiate(obstacle[Random.Range(4, 6)], new Vector3(gameObject.transform.position.x + Random.Range(350f, 480f), 3.40000f, -18), rotObs);
                        }
                    }
                    else
                    {
                        if (offroad == false)
                        {
                            GameObject obs = Instantiate(obstacle[Random.Range(2, 4)], new Vector3(gameObject.transform.position.x + Random.Range(350f, 480f), 3.40000f, -53), rotObs);
                        }
                        else
                        {
                            GameObject obs = Instantiate(obstacle[Random.Range(4, 6)], new Vector3(gameObject.transform.position.x + Random.Range(350f, 480f), 3.40000f, -53), rotObs);
                        }
                    }
                }
                // Off-road only: edge obstacles at z = -45 or -83. On-road this case places
                // nothing.
                if (randomObs == 2)
                {
                    if (offroad == true)
                    {
                        Quaternion rotObs = Quaternion.Euler(new Vector3(0, 90, 0));
                        int rand = Random.Range(0, 2);
                        if (rand == 1)
                        {
                            GameObject obs = Instantiate(obstacle[Random.Range(6, 8)], new Vector3(gameObject.transform.position.x + Random.Range(350f, 480f), 3.40000f, -45), rotObs);
                        }
                        else
                        {
                            GameObject obs = Instantiate(obstacle[Random.Range(6, 8)], new Vector3(gameObject.transform.position.x + Random.Range(350f, 480f), 3.40000f, -83), rotObs);
                        }
                    }
                }
            }
            // This is the positive-side mirror of the randObstacle 1 block. It uses obstacle[0] in
            // the centre band, lanes at z = 18 / 53 and edges at 45 / 83, each turned -90°.
            if (randObstacle == 2 && rc != 0 && rc != 1)
            {
                int randomObs = Random.Range(0, 3);
                if (randomObs == 0)
                {
                    // Float Random.Range accepts min greater than max here, so the centre obstacle
                    // lands in the -35 to -2 band.
                    GameObject obs = Instantiate(obstacle[0], new Vector3(gameObject.transform.position.x + Random.Range(370f, 430f), 3.40000f, Random.Range(-2f, -35f)), Quaternion.identity);
                }
                if (randomObs == 1)
                {
                    Quaternion rotObs = Quaternion.Euler(new Vector3(0, -90, 0));
                    int rand = Random.Range(0, 2);
                    if (rand == 1)
                    {
                        if (offroad == false)
                        {
                            GameObject obs = Instantiate(obstacle[Random.Range(2, 4)], new Vector3(gameObject.transform.position.x + Random.Range(350f, 480f), 3.40000f, 18), rotObs);
                        }
                        else
                        {
                            GameObject obs = Instantiate(obstacle[Random.Range(4, 6)], new Vector3(gameObject.transform.position.x + Random.Range(350f, 480f), 3.40000f, 18), rotObs);
                        }
                    }
                    else
                    {
                        if (offroad == false)
                        {
                            GameObject obs = Instantiate(obstacle[Random.Range(2, 4)], new Vector3(gameObject.transform.position.x + Random.Range(350f, 480f), 3.40000f, 53), rotObs);
                        }
                        else
                        {
                            GameObject obs = Instantiate(obstacle[Random.Range(4, 6)], new Vector3(gameObject.transform.position.x + Random.Range(350f, 480f), 3.40000f, 53), rotObs);
                        }
                    }
                }
                // As on the negative side, this case places something only off-road.
                if (randomObs == 2)
                {
                    if (offroad == true)
                    {
                        Quaternion rotObs = Quaternion.Euler(new Vector3(0, -90, 0));
                        int rand = Random.Range(0, 2);
                        if (rand == 1)
                        {
                            GameObject obs = Instantiate(obstacle[Random.Range(6, 8)], new Vector3(gameObject.transform.position.x + Random.Range(350f, 480f), 3.40000f, 45), rotObs);
                        }
                        else
                        {
                            GameObject obs = Instantiate(obstacle[Random.Range(6, 8)], new Vector3(gameObject.transform.position.x + Random.Range(350f, 480f), 3.40000f, 83), rotObs);
                        }
                    }
                }
            }
            // The car trigger condition matches the normal branch: randObstacle 3 or 4 with
            // randFence 1, regardless of rc or randmap.
            if (randObstacle == 3 && randFence != 0 || randObstacle == 4 && randFence != 0)
            {
                Quaternion rotObs = Quaternion.Euler(new Vector3(0, 90, 0));
                if (offroad == false)
                {
                    // Unlike the normal branch, the maximum of 3 lets each side roll 1 or 2 cars.
                    // The second car sits at i = 2, which is x + 430.
                    int randObj1 = Random.Range(1, 3);
                    int randObj2 = Random.Range(1, 3);
                    for (int i = 1; i <= randObj1; i++)
                    {
                        // Each car picks its lane on its own side by a coin flip: inner at ±18 or
                        // outer at ±53.
                        int rand = Random.Range(0, 2);
                        if (rand == 0)
                        {
                            GameObject objX1 = Instantiate(obstacleCar[Random.Range(0, 3)], new Vector3(gameObject.transform.position.x + 270 + i * 80, 5.83f, -18), rotObs);
                        }
                        else
                        {
                            GameObject objZ1 = Instantiate(obstacleCar[Random.Range(0, 3)], new Vector3(gameObject.transform.position.x + 270 + i * 80, 5.83f, -53), rotObs);
                        }
                    }
                    for (int i = 1; i <= randObj2; i++)
                    {
                        int rand = Random.Range(0, 2);
                        if (rand == 0)
                        {
                            GameObject objX2 = Instantiate(obstacleCar[Random.Range(0, 3)], new Vector3(gameObject.transform.position.x + 270 + i * 80, 5.83f, 18), rotObs);
                        }
                        else
                        {
                            GameObject objZ2 = Instantiate(obstacleCar[Random.Range(0, 3)], new Vector3(gameObject.transform.position.x + 270 + i * 80, 5.83f, 53), rotObs);
                        }
                    }
                }
                else
                {
                    // The off-road wide cars follow the same lane and count rules but draw
                    // obstacleCar 1–3.
                    int randObj1 = Random.Range(1, 3);
                    int randObj2 = Random.Range(1, 3);
                    for (int i = 1; i <= randObj1; i++)
                    {
                        int rand = Random.Range(0, 2);
                        if (rand == 0)
                        {
                            GameObject objX1 = Instantiate(obstacleCar[Random.Range(1, 4)], new Vector3(gameObject.transform.position.x + 270 + i * 80, 5.83f, -18), rotObs);
                        }
                        else
                        {
                            GameObject objZ1 = Instantiate(obstacleCar[Random.Range(1, 4)], new Vector3(gameObject.transform.position.x + 270 + i * 80, 5.83f, -53), rotObs);
                        }
                    }
                    // Second-side loop for off-road wide: 1–2 cars at z = 18 or 53, spaced 80
                    // apart from x + 350.
                    for (int i = 1; i <= randObj2; i++)
                    {
                        int rand = Random.Range(0, 2);
                        if (rand == 0)
                        {
                            GameObject objX2 = Instantiate(obstacleCar[Random.Range(1, 4)], new Vector3(gameObject.transform.position.x + 270 + i * 80, 5.83f, 18), rotObs);
                        }
                        else
                        {
                            GameObject objZ2 = Instantiate(obstacleCar[Random.Range(1, 4)], new Vector3(gameObject.transform.position.x + 270 + i * 80, 5.83f, 53), rotObs);
                        }
                    }
                }
            }
        }
    }
}
