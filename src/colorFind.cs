/*
 * Tracks whether a car is on colliders tagged "off". On entering, the player car's shared
 * car_controller.MaxcarSpeed drops by minusSpeed, and on exit it is added back. While the car
 * stays on them, dust emits at 100 per second unless death.deathbool is set or menu.VisualEff is
 * off. Start finds the dust system, by tag for the player car or from the assigned object for
 * enemy cars, and chooses the ground texture from menu.season.
 */
using UnityEngine;

public class colorFind : MonoBehaviour
{
    public GameObject dust;
    public string dustTag;
    public ParticleSystem dust_ps;
    public Material mat;
    public Texture[] tex;
    ParticleSystem.EmissionModule dustEmission;
    /// <summary>
    /// Static, so one value applies to every instance. Enter and exit must pair up, or MaxcarSpeed
    /// stays shifted.
    /// </summary>
    public static float minusSpeed;
    public static bool offroad = false;
    public bool enemyCar;
    // Use this for initialization
    void Start()
    {
        if (!enemyCar)
        {
            dust = GameObject.FindGameObjectWithTag(dustTag);
        }
        dust_ps = dust.gameObject.GetComponent<ParticleSystem>();
        dustEmission = dust_ps.emission;
        offroad = false;

        // Only seasons 0 to 3 change the texture. Any other value leaves the material as it was.
        if (menu.season == 0)
            mat.mainTexture = tex[0];
        if (menu.season == 1)
            mat.mainTexture = tex[1];
        if (menu.season == 2)
            mat.mainTexture = tex[2];
        if (menu.season == 3)
            mat.mainTexture = tex[3];
    }
    private void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "off")
        {
            offroad = true;
            if (!death.deathbool && menu.VisualEff)
            {
                dustEmission.rateOverTime = 100f;
            }
            else
            {
                dustEmission.rateOverTime = 0f;
            }
        }
    }
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "off")
        {
            if (!enemyCar)
            {
                car_controller.MaxcarSpeed -= minusSpeed;
            }

        }
    }
    private void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "off")
        {

            dustEmission.rateOverTime = 0f;
            if (!enemyCar)
            {
                car_controller.MaxcarSpeed += minusSpeed;
            }
            offroad = false;
        }
    }
}
