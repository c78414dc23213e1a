/*
 * Checks three menu panels. The daily task panel fills its texts from the statics in intcs and the
 * chosen language once Start and Update have run. The prize box spends 100 coins per draw and
 * spawns the prize as a second child. It then either grants a new car or offers 50 coins back for
 * a duplicate. The garage carousel lays out seven car panels, centres the selected car, and
 * decides for each scrolled panel which of the select, buy and free-car controls to show.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DailyTaskTests : SceneTest
{
    static DailyTask Show()
    {
        DailyTask panel = Example.TaskPanel();
        panel.gameObject.SendMessage("Start");
        // Texts are read only after Update, the step that writes them.
        panel.gameObject.SendMessage("Update");
        return panel;
    }

    [Fact]
    public void PanelShowsTheTaskInTheChosenLanguage()
    {
        teach.lng = 7;
        intcs.idTask = 1;
        intcs.MaxSum = 50;
        intcs.sum = 12;
        intcs.zapTask = 3;
        DailyTask panel = Show();
        Assert.Equal("ЗА ОДНУ ИГРУ ОБЪЕХАТЬ АВТОМОБИЛИ", panel.tasktxt.text);
        // The total line is the task text plus a space and MaxSum. sum and zapTask are shown
        // against MaxSum and 7, here as 12 / 50 and 3 / 7.
        Assert.Equal("ЗА ОДНУ ИГРУ ОБЪЕХАТЬ АВТОМОБИЛИ 50", panel.tasksumtxt.text);
        Assert.Equal("12 / 50", panel.sumtxt.text);
        Assert.Equal("3 / 7", panel.numberdaytxt.text);
        // abouttask and closeabouttask swap which of the two aboutTask objects is active.
        panel.abouttask();
        Assert.True(panel.aboutTask[1].activeSelf);
        Assert.False(panel.aboutTask[0].activeSelf);
        panel.closeabouttask();
        Assert.False(panel.aboutTask[1].activeSelf);
        Assert.True(panel.aboutTask[0].activeSelf);
    }

    [Fact]
    public void TotalGoalAndDoneDay()
    {
        intcs.summa = true;
        intcs.zapDay = true;
        DailyTask panel = Show();
        // With summa set, the task text gains the "TOTAL " prefix, and zapDay replaces the count
        // with DONE.
        Assert.StartsWith("TOTAL ", panel.tasktxt.text);
        Assert.Equal("DONE", panel.sumtxt.text);
    }
}

public class OpenBoxesTests : SceneTest
{
    readonly OpenBOXES box;

    public OpenBoxesTests()
    {
        box = Example.PrizeBox();
        box.gameObject.SendMessage("Start");
    }

    string Won()
    {
        // Before a draw the box has one child; a draw adds the prize as child 1, so its name tells
        // which prize came out.
        return box.transform.GetChild(1).gameObject.name;
    }

    [Fact]
    public void BoxWinsANewCarForAHundredCoins()
    {
        // No car is owned, so whatever the box draws counts as new.
        menu.availableCar = new int[7];
        intcs.mileCoin = new SecureInt(250);
        box.ConteinerGo();
        // Update writes the coin count: 250 minus 100 shows 150.
        box.Update();
        Assert.Equal("150", box.money.text);
        // The digit right after "prizeCar" in the clone name is the car index; for example,
        // prizeCar3(Clone) gives 3.
        int car = Won()["prizeCar".Length] - '0';
        Assert.Equal(1, menu.availableCar[car]);
        Assert.Equal("CAR " + car, box.carnametxt.text);
        Assert.True(box.bttn[2].activeSelf);
        // Taking the car removes the prize child and switches back from menuSet[1] to menuSet[0].
        box.getCar();
        Assert.Equal(1, box.transform.childCount);
        Assert.True(box.menuSet[0].activeSelf);
        Assert.False(box.menuSet[1].activeSelf);
    }

    [Fact]
    public void FewerThanAHundredCoinsDoNothing()
    {
        intcs.mileCoin = new SecureInt(99);
        box.ConteinerGo();
        // At 99 coins nothing is spent and no prize is spawned, and button 0 stays shown.
        Assert.Equal(99, intcs.mileCoin.GetValue());
        Assert.Equal(1, box.transform.childCount);
        Assert.True(box.bttn[0].activeSelf);
    }

    [Fact]
    public void DuplicatePaysBackFifty()
    {
        // Owning every car forces a duplicate.
        menu.availableCar = Enumerable.Repeat(1, 7).ToArray();
        intcs.mileCoin = new SecureInt(100);
        box.ConteinerGo();
        Assert.True(box.duplicatepnl.activeSelf);
        Assert.True(box.bttn[1].activeSelf);
        box.getMoney();
        // 100 coins minus 100 for the draw, plus 50 paid back, leaves 50.
        Assert.Equal(50, intcs.mileCoin.GetValue());
        Assert.True(box.menuSet[0].activeSelf);
    }

    [Fact]
    public void BoughtCarIsNeverWon()
    {
        // Each round refills the coins to 100 and calls getMoney before the next draw; car 6 never
        // comes out in 100 draws.
        for (int i = 0; i < 100; i++)
        {
            intcs.mileCoin = new SecureInt(100);
            box.ConteinerGo();
            Assert.NotEqual("prizeCar6(Clone)", Won());
            box.getMoney();
        }
    }
}

public class SnapScrollingTests : SceneTest
{
    readonly SnapScrolling garage;

    public SnapScrollingTests()
    {
        garage = Example.Garage();
    }

    [Fact]
    public void CarouselOpensOnTheSelectedCarAndSelectsAnOwnedOne()
    {
        menu.selectedCarID = 3;
        menu.availableCar[2] = 1;
        garage.gameObject.SendMessage("Start");
        // Neighbouring panels are exactly panOffset apart.
        for (int a = 1; a < 7; a++)
            Assert.Equal(garage.panOffset, garage.instPan[a].transform.localPosition.x - garage.instPan[a - 1].transform.localPosition.x);
        // The content is shifted by minus the x of panel 3, which centres selectedCarID 3.
        Assert.Equal(-garage.instPan[3].transform.localPosition.x, garage.GetComponent<RectTransform>().anchoredPosition.x);

        // Car 2 was made owned beforehand, so scrolling to it shows the select button and the
        // owned material, while car 4 stays locked.
        Example.Scroll(garage, 2);
        Assert.Equal(2, garage.selectedPanID);
        Assert.Equal("CAR 2", garage.nameCartxt.text);
        Assert.Equal("owned", garage.instPan[2].transform.GetChild(1).GetComponent<Renderer>().material.name);
        Assert.Equal("locked", garage.instPan[4].transform.GetChild(1).GetComponent<Renderer>().material.name);
        Assert.True(garage.selectbttn.activeSelf);
        garage.SelectCar();
        Assert.Equal(2, menu.selectedCarID);
        Assert.True(garage.menuobj[0].activeSelf);
        Assert.False(garage.menuobj[1].activeSelf);
    }

    [Fact]
    public void CarNotOwnedCannotBeSelected()
    {
        garage.gameObject.SendMessage("Start");
        Example.Scroll(garage, 4);
        Assert.False(garage.selectbttn.activeSelf);
        garage.SelectCar();
        // Selecting an unowned car leaves selectedCarID at 0 and the garage menu open.
        Assert.Equal(0, menu.selectedCarID);
        Assert.True(garage.menuobj[1].activeSelf);
    }

    [Fact]
    public void BuyButtonOnlyForCarSixNotOwned()
    {
        garage.gameObject.SendMessage("Start");
        Example.Scroll(garage, 6);
        Assert.True(garage.buybttn[0].activeSelf);
        Example.Scroll(garage, 5);
        Assert.False(garage.buybttn[0].activeSelf);
        // Once car 6 is owned, its buy button no longer shows.
        menu.availableCar[6] = 1;
        Example.Scroll(garage, 6);
        Assert.False(garage.buybttn[0].activeSelf);
    }

    [Fact]
    public void FreeCarAfterAFinishedWeekRestartsTheStreak()
    {
        garage.gameObject.SendMessage("Start");
        // A zapTask of 7 alone is not enough; the free-car offer also needs zapDay.
        intcs.zapTask = 7;
        Example.Scroll(garage, 4);
        Assert.False(garage.freecar.activeSelf);
        intcs.zapDay = true;
        Example.Scroll(garage, 4);
        Assert.True(garage.freecar.activeSelf);
        garage.getfreecar();
        Assert.Equal(1, menu.availableCar[4]);
        // Claiming grants car 4, restarts zapTask at 1 and hides the offer.
        Assert.Equal(1, intcs.zapTask);
        Assert.False(garage.freecar.activeSelf);
        intcs.zapTask = 7;
        // Car 6, with zapTask back at 7, offers the buy button and not the free car.
        Example.Scroll(garage, 6);
        Assert.True(garage.buybttn[0].activeSelf);
        Assert.False(garage.freecar.activeSelf);
    }
}
