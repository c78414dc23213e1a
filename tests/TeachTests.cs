/*
 * Runs the tutorial car through the language choice, its five steps, and the save that makes later
 * launches skip it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class TeachTests : SceneTest
{
    static teach Launch()
    {
        teach tutorial = Example.TutorialCar();
        // Awake runs before Start, as on a real launch.
        tutorial.gameObject.SendMessage("Awake");
        tutorial.gameObject.SendMessage("Start");
        return tutorial;
    }

    [Fact]
    public void TutorialShowsHintsInTheChosenLanguageAndSavesWhenFinished()
    {
        teach tutorial = Launch();
        // The tutorial starts paused in the Tutorial scene.
        Assert.True(car_controller.pausebool);
        Assert.Equal("Tutorial", SceneManager.GetActiveScene().name);
        tutorial.lngbttn(1);
        // lngbttn(1) moves lng from 0 to 1, and Update then rewrites the texts in that language.
        tutorial.gameObject.SendMessage("Update");
        Assert.Equal("ESPAÑOL", tutorial.starttxt[1].text);
        Assert.Equal("CONTINUAR", tutorial.txtcont[0].text);

        tutorial.startteach();
        Assert.Equal("1/5", tutorial.txt[1].text);
        Assert.Equal(tutorial.words[1, 1], tutorial.txt[0].text);
        // stepend unpauses the car. The step1 trigger then shows hint 2/5 and pauses again, and
        // step4 jumps to the last hint with only the menu button.
        tutorial.stepend();
        Assert.False(car_controller.pausebool);
        tutorial.gameObject.SendMessage("OnTriggerEnter", Example.Tagged("step1"));
        Assert.Equal("2/5", tutorial.txt[1].text);
        Assert.StartsWith("¡El coche", tutorial.txt[0].text);
        Assert.True(car_controller.pausebool);
        tutorial.stepend();
        tutorial.gameObject.SendMessage("OnTriggerEnter", Example.Tagged("step4"));
        Assert.Equal("5/5", tutorial.txt[1].text);
        Assert.True(tutorial.bttnmenu.activeSelf);
        Assert.False(tutorial.bttncont.activeSelf);

        // Finishing saves the teachsv key and loads the Menu scene.
        tutorial.menubttn();
        Assert.True(PlayerPrefs.HasKey("teachsv"));
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LaterLaunchSkipsAFinishedTutorial()
    {
        Launch().menubttn();
        // With teachsv saved, a fresh launch sets teachbool and goes straight to Menu.
        teach.teachbool = false;
        SceneManager.LoadScene("Tutorial");
        Launch();
        Assert.True(teach.teachbool);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LanguageButtonsWrapAtBothEnds()
    {
        teach tutorial = Launch();
        // lng wraps from 0 down to 9, and from 9 back up to 0.
        tutorial.lngbttn(-1);
        Assert.Equal(9, teach.lng);
        tutorial.lngbttn(1);
        Assert.Equal(0, teach.lng);
    }
}
