// The start: plays Unity's part for the game's three scenes. It makes the scenes' GameObjects with
// the real scripts on them, sets their fields as the inspector would (blank placeholders stand in
// for art), makes Unity's calls through the stand-in, presses the buttons and prints what shows.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Example
{
    /// <summary>
    /// The order matters: Menu and Game read the static fields, PlayerPrefs and live objects that
    /// the scenes before them left, and nothing resets these between scenes.
    /// </summary>
    public static void Main()
    {
        Tutorial();
        Menu();
        Game();
    }

    /// <summary>
    /// Makes bare objects named name0, name1 and so on. Each constructor adds its object to
    /// GameObject.live, so FindObjectsOfType finds them all.
    /// </summary>
    public static GameObject[] Placeholders(string name, int count)
    {
        return Enumerable.Range(0, count).Select(i => new GameObject(name + i)).ToArray();
    }

    /// <summary>
    /// Each component gets its own new GameObject, where it sits right after that object's
    /// Transform.
    /// </summary>
    public static T[] Components<T>(string name, int count) where T : Component, new()
    {
        return Placeholders(name, count).Select(g => g.AddComponent<T>()).ToArray();
    }

    /// <summary>
    /// The Collider of a new GameObject with that tag, as a trigger hands it on.
    /// </summary>
    public static Collider Tagged(string tag)
    {
        // The initializer sets the tag after the constructor has put the object in the live list.
        // Since the object is active, FindGameObjectWithTag can find it by that tag.
        return new GameObject(tag) { tag = tag }.AddComponent<Collider>();
    }

    /// <summary>
    /// Fills the fields of teach as the inspector would. txt, txtcont and starttxt get 2, 2 and 3
    /// Text components, and Hint reads txt[0] and txt[1].
    /// </summary>
    public static teach TutorialCar()
    {
        teach tutorial = new GameObject("car").AddComponent<teach>();
        tutorial.start2pnl = new GameObject("start2pnl");
        tutorial.steppnl = new GameObject("steppnl");
        tutorial.txtobj = new GameObject("txtobj");
        tutorial.bttncont = new GameObject("bttncont");
        tutorial.bttnmenu = new GameObject("bttnmenu");
        tutorial.startpnl = new GameObject("startpnl");
        // steppnl, txtobj, bttncont and bttnmenu start inactive, while startpnl and start2pnl
        // start active.
        foreach (GameObject hidden in new[] { tutorial.steppnl, tutorial.txtobj, tutorial.bttncont, tutorial.bttnmenu })
            hidden.SetActive(false);
        tutorial.txt = Components<Text>("txt", 2);
        tutorial.txtcont = Components<Text>("txtcont", 2);
        tutorial.starttxt = Components<Text>("starttxt", 3);
        return tutorial;
    }

    /// <summary>
    /// Awake is sent by hand once both components exist, so GetComponent finds the AudioSource and
    /// menu.audioforzvuk is set for later scripts.
    /// </summary>
    public static menu MenuObject()
    {
        GameObject menuObject = new GameObject("menu");
        menuObject.AddComponent<AudioSource>();
        menu menuScript = menuObject.AddComponent<menu>();
        menuObject.SendMessage("Awake");
        return menuScript;
    }

    /// <summary>
    /// aboutTask[1] starts hidden. Menu reads its activeSelf after abouttask and again after
    /// closeabouttask.
    /// </summary>
    public static DailyTask TaskPanel()
    {
        DailyTask panel = new GameObject("DailyTask").AddComponent<DailyTask>();
        panel.tasktxt = new GameObject("tasktxt").AddComponent<Text>();
        panel.sumtxt = new GameObject("sumtxt").AddComponent<Text>();
        panel.tasksumtxt = new GameObject("tasksumtxt").AddComponent<Text>();
        panel.numberdaytxt = new GameObject("numberdaytxt").AddComponent<Text>();
        panel.abouttxt = new GameObject("abouttxt").AddComponent<Text>();
        panel.aboutTask = Placeholders("aboutTask", 2);
        panel.aboutTask[1].SetActive(false);
        return panel;
    }

    public static SnapScrolling Garage()
    {
        GameObject content = new GameObject("Content");
        // AddComponent puts a RectTransform into the Transform's slot 0. From then on transform
        // and GetComponent<RectTransform> return the same object, whose anchoredPosition Scroll
        // moves.
        content.AddComponent<RectTransform>();
        SnapScrolling garage = content.AddComponent<SnapScrolling>();
        garage.scrollRect = content.AddComponent<ScrollRect>();
        garage.snapSpeed = 10;
        garage.panOffset = 300;
        // Seven panels, matching the seven names and the seven entries of menu.availableCar.
        garage.panPrefab = Placeholders("carPanel", 7);
        foreach (GameObject panel in garage.panPrefab)
        {
            // Each panel gets two children: a stand first, then a body that carries a Renderer.
            new GameObject("stand").transform.SetParent(panel.transform);
            Components<Renderer>("body", 1)[0].transform.SetParent(panel.transform);
        }
        garage.materials = new[] { new Material { name = "locked" }, new Material { name = "owned" } };
        garage.nameCar = Enumerable.Range(0, 7).Select(i => "CAR " + i).ToArray();
        garage.nameCartxt = new GameObject("nameCartxt").AddComponent<Text>();
        garage.selectbttn = new GameObject("selectbttn");
        garage.buybttn = Placeholders("buybttn", 1);
        garage.freecar = new GameObject("freecar");
        // freecar starts hidden. Scroll prints its activeSelf after every settle.
        garage.freecar.SetActive(false);
        garage.menuobj = Placeholders("menuobj", 2);
        garage.zvuk = new AudioClip();
        return garage;
    }

    /// <summary>
    /// The lid is the box's first child. A car placed under the box is therefore child 1, which is
    /// why Menu tests childCount &gt; 1 and reads GetChild(1).
    /// </summary>
    public static OpenBOXES PrizeBox()
    {
        OpenBOXES box = new GameObject("box").AddComponent<OpenBOXES>();
        Components<Animator>("lid", 1)[0].transform.SetParent(box.transform);
        box.bttn = Placeholders("bttn", 3);
        box.cars = Placeholders("prizeCar", 7);
        box.nameCar = Enumerable.Range(0, 7).Select(i => "CAR " + i).ToArray();
        box.IDbuycars = new[] { 6 };
        box.duplicatepnl = new GameObject("duplicatepnl");
        box.menuSet = Placeholders("menuSet", 2);
        // The second and third buttons, the duplicate panel and menuSet[0] start hidden. Menu
        // later reads bttn[1] and menuSet[0].
        foreach (GameObject hidden in new[] { box.bttn[1], box.bttn[2], box.duplicatepnl, box.menuSet[0] })
            hidden.SetActive(false);
        box.carnametxt = new GameObject("carnametxt").AddComponent<Text>();
        box.money = new GameObject("money").AddComponent<Text>();
        box.duplicatetxt = new GameObject("duplicatetxt").AddComponent<Text>();
        box.zvuk = new[] { new AudioClip() };
        return box;
    }

    /// <summary>
    /// The game's car with mapGenerate and colorFind. Road pieces carry the tag of the road that
    /// follows them: "bigroad" after a widening piece and on the wide road, "road" otherwise.
    /// </summary>
    public static GameObject GameCar()
    {
        GameObject car = new GameObject("car");
        mapGenerate map = car.AddComponent<mapGenerate>();
        map.roads = Pieces("road", 4, i => "road");
        map.bigroads = Pieces("bigroad", 4, i => "bigroad");
        // i < 4 tags pieces 0 to 3 as bigroad and pieces 4 to 7 as road.
        map.transitionSize = Pieces("transitionSize", 8, i => i < 4 ? "bigroad" : "road");
        // i % 4 < 2 tags pieces 0, 1, 4 and 5 as road and pieces 2, 3, 6 and 7 as bigroad.
        map.transitionRoad = Pieces("transitionRoad", 8, i => i % 4 < 2 ? "road" : "bigroad");
        map.ends = Placeholders("end", 6);
        map.tree = Placeholders("tree", 7);
        map.stone = Placeholders("stone", 3);
        map.fence = Placeholders("fence", 2);
        map.bigobj = Placeholders("bigobj", 2);
        map.smallobj = Placeholders("smallobj", 2);
        map.allobj = Placeholders("allobj", 5);
        map.obstacle = Placeholders("obstacle", 8);
        map.obstacleCar = Placeholders("obstacleCar", 4);
        map.zcor = new[] { -228f, -45f, -41f };
        map.yrot = 180;

        colorFind surface = car.AddComponent<colorFind>();
        surface.dustTag = "dust";
        // This live, active object carries the same tag as dustTag. Game later prints
        // surface.dust_ps's emission rate.
        new GameObject("dust") { tag = "dust" }.AddComponent<ParticleSystem>();
        surface.mat = new Material { name = "road" };
        surface.tex = Enumerable.Range(0, 4).Select(i => new Texture { name = "season" + i }).ToArray();
        // Both fields are static, so they are set for their classes rather than for this car. Game
        // prints MaxcarSpeed after each off-road trigger.
        colorFind.minusSpeed = 20;
        car_controller.MaxcarSpeed = 120;
        return car;
    }

    /// <summary>
    /// Each piece gets tag(i) and a Collider. A placed copy can then be handed to OnTriggerEnter as
    /// the next trigger, as Game does.
    /// </summary>
    static GameObject[] Pieces(string name, int count, Func<int, string> tag)
    {
        GameObject[] pieces = Placeholders(name, count);
        for (int i = 0; i < count; i++)
        {
            pieces[i].tag = tag(i);
            pieces[i].AddComponent<Collider>();
        }
        return pieces;
    }

    /// <summary>
    /// Three meshes of each kind and two objects of each kind. Game prints the mesh names of all
    /// four objects after Start.
    /// </summary>
    public static container Containers()
    {
        container containers = new GameObject("containers").AddComponent<container>();
        containers.meshes_cont = Enumerable.Range(0, 3).Select(i => new Mesh { name = "container" + i }).ToArray();
        containers.meshes_door = Enumerable.Range(0, 3).Select(i => new Mesh { name = "door" + i }).ToArray();
        containers.objects_cont = Components<MeshFilter>("cont", 2).Select(m => m.gameObject).ToArray();
        containers.objects_door = Components<MeshFilter>("door", 2).Select(m => m.gameObject).ToArray();
        return containers;
    }

    /// <summary>
    /// Sends the trigger to the car and returns the objects it placed.
    /// </summary>
    public static List<GameObject> Trigger(GameObject car, Collider col)
    {
        // Takes a snapshot of the live objects before the message. Anything live afterwards that
        // was missing from the snapshot is returned in creation order, including children copied
        // by Instantiate. Objects destroyed during the call drop out of the live list and so are
        // not returned.
        HashSet<GameObject> before = new HashSet<GameObject>(UnityEngine.Object.FindObjectsOfType<GameObject>());
        car.SendMessage("OnTriggerEnter", col);
        return UnityEngine.Object.FindObjectsOfType<GameObject>().Where(g => !before.Contains(g)).ToList();
    }

    static void Tutorial()
    {
        Console.WriteLine("== Tutorial scene, first launch");
        SceneManager.LoadScene("Tutorial");
        teach tutorial = TutorialCar();
        // Awake, Start, then Update, in the order the engine calls them.
        tutorial.gameObject.SendMessage("Awake");
        tutorial.gameObject.SendMessage("Start");
        tutorial.gameObject.SendMessage("Update");
        Console.WriteLine("start texts: " + string.Join(" | ", tutorial.starttxt.Select(t => t.text)));
        // Two presses of the language button. The printout after the next Update shows teach.lng
        // and the texts.
        tutorial.lngbttn(-1);
        tutorial.lngbttn(-1);
        tutorial.gameObject.SendMessage("Update");
        Console.WriteLine("language " + teach.lng + ": " + string.Join(" | ", tutorial.starttxt.Select(t => t.text)) + " | " + tutorial.txtcont[0].text);
        tutorial.startteach();
        Hint(tutorial);
        // Each round ends the current step, enters the trigger tagged step1 to step4, then prints
        // the hint. One more stepend follows the last round.
        foreach (string step in new[] { "step1", "step2", "step3", "step4" })
        {
            tutorial.stepend();
            tutorial.gameObject.SendMessage("OnTriggerEnter", Tagged(step));
            Hint(tutorial);
        }
        tutorial.stepend();
        tutorial.menubttn();
        // GetString returns an empty string if teachsv was never set.
        Console.WriteLine("menu button: teachsv = " + PlayerPrefs.GetString("teachsv") + ", scene " + SceneManager.GetActiveScene().name);

        Console.WriteLine("== Tutorial scene, later launch");
        // teach.teachbool is static and survives the reload, so it is cleared by hand. The
        // printout then shows which scene is active after Awake and Start.
        teach.teachbool = false;
        SceneManager.LoadScene("Tutorial");
        teach later = TutorialCar();
        later.gameObject.SendMessage("Awake");
        later.gameObject.SendMessage("Start");
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
    }

    static void Hint(teach tutorial)
    {
        // Prints txt[1] before txt[0], together with the shared static pausebool.
        Console.WriteLine(tutorial.txt[1].text + " (paused " + car_controller.pausebool + "): " + tutorial.txt[0].text);
    }

    static void Menu()
    {
        Console.WriteLine("== Menu scene: daily task");
        MenuObject();
        // Per the intcs comments: three days of the streak are done, and summa false makes the
        // goal of 50 count within one game. sum is 12.
        intcs.idTask = 2;
        intcs.MaxSum = 50;
        intcs.sum = 12;
        intcs.summa = false;
        intcs.zapTask = 3;
        DailyTask panel = TaskPanel();
        panel.gameObject.SendMessage("Start");
        panel.gameObject.SendMessage("Update");
        Console.WriteLine(panel.tasktxt.text + " / " + panel.tasksumtxt.text + " / " + panel.sumtxt.text + " / " + panel.numberdaytxt.text);
        panel.abouttask();
        Console.WriteLine("about open: " + panel.aboutTask[1].activeSelf + ": " + panel.abouttxt.text);
        panel.closeabouttask();
        Console.WriteLine("about open: " + panel.aboutTask[1].activeSelf);
        // Per intcs, zapDay true marks today's task as done. The next Update's sumtxt is printed.
        intcs.zapDay = true;
        panel.gameObject.SendMessage("Update");
        Console.WriteLine("task done: " + panel.sumtxt.text);

        Console.WriteLine("== Menu scene: garage");
        SnapScrolling garage = Garage();
        garage.gameObject.SendMessage("Start");
        // Car 3 is 0 in menu.availableCar's starting value.
        Scroll(garage, 3);
        garage.SelectCar();
        Console.WriteLine("select car 3 (not owned): selected car " + menu.selectedCarID);
        Scroll(garage, 0);
        garage.SelectCar();
        Console.WriteLine("select car 0: selected car " + menu.selectedCarID + ", menu shown " + garage.menuobj[0].activeSelf);
        // Seven is the full seven-day streak per intcs. The streak is printed again after
        // getfreecar.
        intcs.zapTask = 7;
        Scroll(garage, 6);
        Scroll(garage, 4);
        garage.getfreecar();
        Console.WriteLine("free car: car 4 owned " + menu.availableCar[4] + ", streak " + intcs.zapTask);

        Console.WriteLine("== Menu scene: prize box");
        OpenBOXES box = PrizeBox();
        box.gameObject.SendMessage("Start");
        // The first open uses intcs.mileCoin as found; it starts at SecureInt(0). The second open
        // follows with 250 coins.
        box.ConteinerGo();
        box.Update();
        Console.WriteLine("open with " + box.money.text + " coins: car shown " + (box.transform.childCount > 1));
        intcs.mileCoin = new SecureInt(250);
        box.ConteinerGo();
        box.Update();
        string won = box.transform.GetChild(1).gameObject.name;
        Console.WriteLine("won " + won + (box.bttn[1].activeSelf ? " (duplicate)" : " (new: " + box.carnametxt.text + ")") + ", coins " + box.money.text);
        // Presses whichever button the box shows: getMoney when bttn[1] is active, getCar
        // otherwise.
        if (box.bttn[1].activeSelf)
            box.getMoney();
        else
            box.getCar();
        box.Update();
        Console.WriteLine("back to menu " + box.menuSet[0].activeSelf + ", coins " + box.money.text);
    }

    /// <summary>
    /// Drags the content near a car's panel, lets go, and lets it settle.
    /// </summary>
    public static void Scroll(SnapScrolling garage, int car)
    {
        RectTransform content = garage.GetComponent<RectTransform>();
        garage.Scrolling(true);
        content.anchoredPosition = new Vector2(-garage.instPan[car].transform.localPosition.x + 60, 0);
        garage.Scrolling(false);
        // 50 FixedUpdate calls make one second at Time.fixedDeltaTime 0.02.
        for (int i = 0; i < 50; i++)
            garage.gameObject.SendMessage("FixedUpdate");
        Console.WriteLine("settled on panel " + garage.selectedPanID + " (" + garage.nameCartxt.text + ") at x " + content.anchoredPosition.x.ToString("0.0")
            + ": select " + garage.selectbttn.activeSelf + ", buy " + garage.buybttn[0].activeSelf + ", free car " + garage.freecar.activeSelf);
    }

    static void Game()
    {
        Console.WriteLine("== Game scene: road");
        SceneManager.LoadScene("Game");
        GameObject car = GameCar();
        car.SendMessage("Start");
        Collider road = Tagged("road");
        // Twenty triggers in a row. Each time, the new road piece is the placed object at z 0 and
        // y -2.6. The car moves to that piece's x, and the piece's Collider becomes the next
        // trigger.
        for (int i = 0; i < 20; i++)
        {
            List<GameObject> placed = Trigger(car, road);
            // Both comparisons are exact float tests. First throws InvalidOperationException if no
            // placed object matches.
            GameObject piece = placed.First(g => g.transform.localPosition.z == 0 && g.transform.localPosition.y == -2.6f);
            Console.WriteLine("x " + piece.transform.localPosition.x + " offroad " + mapGenerate.offroad + " big " + mapGenerate.big + ": "
                + string.Join(" ", placed.Select(g => g.name.Replace("(Clone)", ""))));
            car.transform.localPosition = new Vector3(piece.transform.localPosition.x, 0, 0);
            road = piece.GetComponent<Collider>();
        }

        Console.WriteLine("== Game scene: containers");
        container containers = Containers();
        containers.gameObject.SendMessage("Start");
        Console.WriteLine(string.Join(" ", containers.objects_cont.Concat(containers.objects_door).Select(g => g.GetComponent<MeshFilter>().mesh.name)));

        Console.WriteLine("== Game scene: road surface");
        colorFind surface = car.GetComponent<colorFind>();
        Console.WriteLine("texture " + surface.mat.mainTexture.name);
        Collider off = Tagged("off");
        // Enter, Stay, then Exit, the order the engine sends them for one visit to an object
        // tagged off. The dust rate is read through EmissionModule, which returns the system's own
        // field.
        foreach (string call in new[] { "OnTriggerEnter", "OnTriggerStay", "OnTriggerExit" })
        {
            car.SendMessage(call, off);
            Console.WriteLine(call + ": MaxcarSpeed " + car_controller.MaxcarSpeed + ", dust " + surface.dust_ps.emission.rateOverTime);
        }
    }
}
