using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as a new launch would: no objects, no saved prefs, the statics at their
/// starting values, the tutorial scene active.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        foreach (GameObject g in Object.FindObjectsOfType<GameObject>())
            Object.Destroy(g);
        PlayerPrefs.DeleteAll();
        SceneManager.LoadScene("Tutorial");
        teach.teachbool = false;
        teach.lng = 0;
        menu.availableCar = new[] { 1, 0, 0, 0, 0, 0, 0 };
        menu.selectedCarID = 0;
        menu.season = 0;
        menu.VisualEff = true;
        intcs.mileCoin = new SecureInt(0);
        intcs.zapTask = 0;
        intcs.zapDay = false;
        intcs.summa = false;
        death.deathbool = false;
        car_controller.pausebool = false;
        Example.MenuObject();
    }
}
