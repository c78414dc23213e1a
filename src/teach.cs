/*
 * Runs a tutorial scene that shows five localized steps and persists whether the tutorial was
 * finished. Awake first restores the finished flag from PlayerPrefs, stored as hex-encoded UTF-8
 * JSON. Start then fills the 10-language text table, sets the shared static
 * car_controller.pausebool, and sends an already-finished player to the Menu scene. Otherwise,
 * startteach shows step 1, trigger colliders tagged step1 to step4 show steps 2 to 5, and stepend
 * hides each step and clears the pause flag. Update redraws the language-dependent labels every
 * frame, so a language change from lngbttn shows up at once; menubttn marks the tutorial done,
 * saves it and loads Menu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class teach : MonoBehaviour
{
    /// <summary>
    /// True once the tutorial is finished; static, so it keeps its value across scene loads. Awake
    /// overwrites it from saved data when a save exists, and menubttn sets it to true before
    /// saving; with no save it stays false and the tutorial runs.
    /// </summary>
    public static bool teachbool = false;
    public GameObject start2pnl;
    /// <summary>
    /// Row index into words, kept in 0..9 by lngbttn; static, so the chosen language carries over
    /// to other scenes, but this class never writes it to PlayerPrefs.
    /// </summary>
    public static int lng;
    /// <summary>
    /// txt[0] shows the current step text and txt[1] the step counter, from "1/5" to "5/5".
    /// </summary>
    public Text[] txt;
    public GameObject steppnl;
    public GameObject txtobj;
    /// <summary>
    /// Both txtcont entries get the continue label from column 0; starttxt[0..2] get columns 6, 7
    /// and 8 of the current language.
    /// </summary>
    public Text[] txtcont, starttxt;
    public GameObject bttncont, bttnmenu, startpnl;

    /// <summary>
    /// Ten rows, one per language, indexed by lng, and eleven columns: 0 is the continue label, 1
    /// to 5 are the texts for steps 1 to 5, 6 is the welcome prompt, 7 is the language's own name
    /// and 8 is the select label. This class never reads columns 9 and 10.
    /// </summary>
    public string[,] words = new string[10, 11];

    /// <summary>
    /// Shape of the saved record: JsonUtility turns it into a JSON object with a single teachbool
    /// field.
    /// </summary>
    [System.Serializable]
    public class Save
    {
        public bool teachbool;
    }

    /// <summary>
    /// Written by savechek before each save, and replaced by the parsed object when Awake finds a
    /// save.
    /// </summary>
    Save teachsv = new Save();

    /// <summary>
    /// Holds the stored hex string first and, after decoding, the JSON text.
    /// </summary>
    string savedData = "";

    void Awake()
    {
        // Without the key nothing is loaded, so teachbool keeps its current value.
        if (PlayerPrefs.HasKey("teachsv"))
        {
            savedData = PlayerPrefs.GetString("teachsv");
            // Each byte is stored as two hex characters, so the byte count is half the string
            // length; a string of odd length makes the last Substring(i, 2) throw.
            int NumberChars = savedData.Length;
            byte[] bytes = new byte[NumberChars / 2];

            for (int i = 0; i < NumberChars; i += 2)
            {
                // Parses one two-character pair in base 16; for example "41" becomes byte 65.
                bytes[i / 2] = System.Convert.ToByte(savedData.Substring(i, 2), 16);
            }

            // Turns the bytes back into the JSON text that savechek encoded.
            savedData = System.Text.Encoding.UTF8.GetString(bytes);

            teachsv = JsonUtility.FromJson<Save>(savedData);

            // Copies the loaded value into the static flag that Start checks next.
            teachbool = teachsv.teachbool;
        }
    }

    /// <summary>
    /// Inverse of the decoding in Awake: the record goes to JSON, then UTF-8 bytes, then an
    /// uppercase hex string under the key "teachsv".
    /// </summary>
    public void savechek()
    {
        teachsv.teachbool = teachbool;

        string jsons = JsonUtility.ToJson(teachsv);
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(jsons);
        // BitConverter writes the bytes as dash-separated pairs, so bytes 0x7B and 0x22 give
        // "7B-22"; removing the dashes leaves "7B22", the fixed two-character pairs that Awake
        // reads.
        string hex = System.BitConverter.ToString(bytes);

        PlayerPrefs.SetString("teachsv", hex.Replace("-", string.Empty));
    }

    /// <summary>
    /// Awake has already run, so teachbool holds the saved value by now; MassiveLang fills words
    /// here, before the first Update reads it.
    /// </summary>
    void Start()
    {
        MassiveLang();
        // Set to true on entry; only stepend and menubttn set it back to false.
        car_controller.pausebool = true;
        if (teachbool)
            StartCoroutine("menu");
        else
            start2pnl.SetActive(false);
    }

    IEnumerator menu()
    {
        // Waits 0.1 seconds of scaled game time before the scene switch.
        yield return new WaitForSeconds(0.1f);
        SceneManager.LoadScene("Menu");
    }

    /// <summary>
    /// Moves the language by i, wrapping only at exactly 10 and -1: 9 + 1 gives 10, which becomes
    /// 0, and 0 - 1 gives -1, which becomes 9. Any step other than ±1 can leave 0..9, and then
    /// Update's words lookups throw.
    /// </summary>
    public void lngbttn(int i)
    {
        lng += i;
        if (lng == 10)
            lng = 0;
        if (lng == -1)
            lng = 9;
    }

    /// <summary>
    /// Swaps the start panel for the step panel and shows step 1 (column 1) with the counter "1/5";
    /// the later steps come from OnTriggerEnter.
    /// </summary>
    public void startteach()
    {
        startpnl.SetActive(false);
        steppnl.SetActive(true);
        txtobj.SetActive(true);
        bttncont.SetActive(true);
        txt[0].text = "" + words[lng, 1];
        txt[1].text = "1/5";
    }

    /// <summary>
    /// Closes the open step panel and clears the pause flag; it does not touch bttnmenu, which
    /// stays visible after step 5.
    /// </summary>
    public void stepend()
    {
        car_controller.pausebool = false;
        steppnl.SetActive(false);
        bttncont.SetActive(false);
        txtobj.SetActive(false);
    }

    /// <summary>
    /// Ends the tutorial: clears the pause flag, marks it finished and saves, so the next Awake
    /// reads true and Start goes straight to the menu.
    /// </summary>
    public void menubttn()
    {
        car_controller.pausebool = false;
        teachbool = true;
        // The save happens before the scene load, so the finished flag is already stored in
        // PlayerPrefs when Menu loads.
        savechek();
        Application.LoadLevel("Menu");
    }

    /// <summary>
    /// The labels are set again every frame, with no separate refresh, so they always match lng;
    /// this needs lng to be in 0..9 and the arrays to have at least two txtcont and three starttxt
    /// entries.
    /// </summary>
    public void Update()
    {
        txtcont[0].text = words[lng, 0];
        txtcont[1].text = words[lng, 0];
        for (int i = 0; i < 3; i++)
        {
            starttxt[i].text = words[lng, 6 + i];
        }
    }

    /// <summary>
    /// Each tag maps to one step: step1 to step3 show columns 2 to 4 with counters "2/5" to "4/5"
    /// and a continue button. Every branch sets the pause flag and shows the panel again, even if
    /// the same trigger is entered twice.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "step1")
        {
            bttncont.SetActive(true);
            txtobj.SetActive(true);
            steppnl.SetActive(true);
            txt[0].text = "" + words[lng, 2];
            txt[1].text = "2/5";
            car_controller.pausebool = true;
        }
        if (col.gameObject.tag == "step2")
        {
            bttncont.SetActive(true);
            txtobj.SetActive(true);
            steppnl.SetActive(true);
            txt[0].text = "" + words[lng, 3];
            txt[1].text = "3/5";
            car_controller.pausebool = true;
        }
        if (col.gameObject.tag == "step3")
        {
            bttncont.SetActive(true);
            txtobj.SetActive(true);
            steppnl.SetActive(true);
            txt[0].text = "" + words[lng, 4];
            txt[1].text = "4/5";
            car_controller.pausebool = true;
        }
        // The last step (column 5, "5/5") hides the continue button and shows the menu button
        // instead, so the tutorial can only be left through menubttn.
        if (col.gameObject.tag == "step4")
        {
            txtobj.SetActive(true);
            steppnl.SetActive(true);
            txt[0].text = "" + words[lng, 5];
            txt[1].text = "5/5";
            car_controller.pausebool = true;
            bttncont.SetActive(false);
            bttnmenu.SetActive(true);
        }
    }

    /// <summary>
    /// Fills every cell of the 10×11 table. The row order is the order that lng cycles through, and
    /// each row holds that language's own name in column 7, so starttxt[1] shows the current
    /// language.
    /// </summary>
    public void MassiveLang()
    {
        //1
        words[0, 0] = "CONTINUE";
        // Column 1 of each row is the text for step 1, shown by startteach; columns 2 to 5 follow
        // for steps 2 to 5 in OnTriggerEnter.
        words[0, 1] = "Use the swipe to turn left or right. But the strength of the swipe depends on how far you turn.";
        words[0, 2] = "The car behaves differently, depending on the road surface and the time of the season! Off-road slows down your car very much! Each machine has a different maximum and minimum speed, both on a good road and on a bad one!";
        words[0, 3] = "These objects should go around to avoid an accident.";
        words[0, 4] = "These objects can be shot down, but they can slow you down!";
        words[0, 5] = "Drive as far as you can to get MileCoin! 1000 ft = 1 mc (during beta testing 1000 ft = 2 mc). For them you can unlock the car.";
        // Columns 6 to 8 feed starttxt in Update: the welcome prompt, the language name and the
        // select label.
        words[0, 6] = "Welcome to BEST TURN! Choose language!";
        words[0, 7] = "ENGLISH";
        words[0, 8] = "SELECT";
        // Columns 9 and 10 are filled for every language, but nothing in this class reads them.
        words[0, 9] = "CLASSICAL";
        words[0, 10] = "UPGRADED";

        //2
        words[1, 0] = "CONTINUAR";
        words[1, 1] = "Utilice el golpe para girar a la izquierda o la derecha. Pero la fuerza del golpe depende de lo lejos que gires.";
        words[1, 2] = "¡El coche se comporta de manera diferente, dependiendo de la superficie de la carretera y el tiempo de la temporada! Off-road ralentiza mucho su coche! ¡Cada máquina tiene una velocidad máxima y mínima diferente, tanto en una buena carretera como en una mala!";
        words[1, 3] = "Estos objetos deben rodear para evitar un accidente.";
        words[1, 4] = "Estos objetos pueden ser derribados, ¡pero pueden ralentizarte!";
        words[1, 5] = "Conduce tan lejos como puedas para obtener MileCoin! 1000 ft = 1 mc(durante la prueba beta 1000 ft = 2 mc). Para ellos puedes desbloquear el coche.";
        words[1, 6] = "Bienvenido a BEST TURN! ¡Elige un idioma!";
        words[1, 7] = "ESPAÑOL";
        words[1, 8] = "SELECCIONAR";
        words[1, 9] = "CLASSICO";
        words[1, 10] = "ACTUALIZADOS";

        //3
        words[2, 0] = "CONTINUA";
        words[2, 1] = "Usa il passaggio per girare a sinistra o a destra. Ma la forza del colpo dipende da quanto si gira.";
        words[2, 2] = "L'auto si comporta in modo diverso, a seconda della superficie stradale e del tempo della stagione! Il fuoristrada rallenta molto la tua macchina! Ogni macchina ha una velocità massima e minima diversa, sia su una buona strada che su una cattiva!";
        words[2, 3] = "Questi oggetti dovrebbero andare in giro per evitare un incidente.";
        words[2, 4] = "Questi oggetti possono essere abbattuti, ma possono rallentarti!";
        words[2, 5] = "Guida il più lontano possibile per ottenere MileCoin! 1000 ft = 1 mc(durante il beta test 1000 ft = 2 mc). Per loro è possibile sbloccare l'auto.";
        words[2, 6] = "Benvenuto a BEST TURN! Scegli una lingua!";
        words[2, 7] = "ITALIANO";
        words[2, 8] = "SELEZIONA";
        words[2, 9] = "CLASSICO";
        words[2, 10] = "AGGIORNATI";

        //4
        words[3, 0] = "繼續";
        words[3, 1] = "使用滑動向左或向右轉動。 但滑動的強度取決於你轉動的距離。";
        words[3, 2] = "根據路面和季節的不同，汽車的行為會有所不同！ 越野減速你的車非常慢！ 每台機器都有不同的最高和最低速度，無論是在良好的道路上還是在糟糕的道路上！";
        words[3, 3] = "應該繞過這些物體以避免發生事故。";
        words[3, 4] = "這些物體可以被擊落，但它們可以減慢你的速度！";
        words[3, 5] = "盡可能地駕駛MileCoin！ 1000 ft = 1 mc(在beta測試期間 1000 ft = 2 mc)。對他們來說，你可以解鎖汽車。";
        words[3, 6] = "歡迎來到BEST TURN！ 選擇一種語言！";
        words[3, 7] = "中国";
        words[3, 8] = "選擇";
        words[3, 9] = "經典";
        words[3, 10] = "流線型";

        //5
        words[4, 0] = "계속하다";
        words[4, 1] = "스 와이프를 사용하여 왼쪽이나 오른쪽으로 회전합니다. 그러나 스 와이프의 힘은 당신이 얼마나 멀리 돌았 느냐에 달려 있습니다.";
        words[4, 2] = "노면과 계절에 따라 차는 다르게 작동합니다! 오프로드는 차를 너무 늦 춥니 다! 각각의 기계는 좋은 도로와 나쁜 도로에서 최대 속도와 최소 속도가 다릅니다.";
        words[4, 3] = "이러한 물체는 사고를 피하기 위해 돌아 가야합니다.";
        words[4, 4] = "이 물체는 격추 당할 수 있지만 속도가 느려질 수 있습니다!";
        words[4, 5] = "최대한 멀리 주행하면 마일 코인을 탈 수 있습니다! 1000 ft = 1 mc(베타 테스트 중 1000 ft = 2 mc). 그 (것)들을 위해 당신은 차를 자물쇠로 열 수 있습니다.";
        words[4, 6] = "BEST TURN에 오신 것을 환영합니다! 언어를 선택하십시오!";
        words[4, 7] = "한국어";
        words[4, 8] = "선택하다";
        words[4, 9] = "고전";
        words[4, 10] = "현대화 된";

        //6
        words[5, 0] = "WEITER";
        words[5, 1] = "Wende mit dem Wisch nach links oder rechts. Die Stärke des Wischens hängt jedoch davon ab, wie weit Sie sich wenden.";
        words[5, 2] = "Das Auto verhält sich je nach Fahrbahn und Saisonzeit unterschiedlich! Off-Road verlangsamt Ihr Auto sehr! Jede Maschine hat eine unterschiedliche Höchst- und Mindestgeschwindigkeit, sowohl auf einer guten als auch auf einer schlechten.";
        words[5, 3] = "Diese Objekte sollten herumlaufen, um einen Unfall zu vermeiden.";
        words[5, 4] = "Diese Objekte können abgeschossen werden, aber sie können Sie verlangsamen!";
        words[5, 5] = "Fahren Sie so weit wie möglich, um MileCoin zu erhalten! 1000 ft = 1 mc (während des Beta-Tests 1000 ft = 2 mc). Für sie können Sie das Auto freischalten.";
        words[5, 6] = "Willkommen bei BEST TURN! Wähle eine Sprache!";
        words[5, 7] = "DEUTSCH";
        words[5, 8] = "WÄHLEN";
        words[5, 9] = "KLASSISCH";
        words[5, 10] = "VERBESSERTE";

        //7
        words[6, 0] = "CONTINUAR";
        words[6, 1] = "Use o furto para virar para a esquerda ou para a direita. Mas a força do golpe depende de quão longe você gira.";
        words[6, 2] = "O carro se comporta de maneira diferente, dependendo da superfície da estrada e da época do ano! Off-road desacelera muito o seu carro! Cada máquina tem uma velocidade máxima e mínima diferente, tanto em uma boa estrada quanto em uma ruim!";
        words[6, 3] = "Esses objetos devem sair por aí para evitar um acidente.";
        words[6, 4] = "Esses objetos podem ser abatidos, mas podem atrasá-lo!";
        words[6, 5] = "Dirija o mais longe que puder para obter MileCoin! 1000 ft = 1 mc (durante o teste beta 1000 ft = 2 mc). Para eles, você pode desbloquear o carro.";
        words[6, 6] = "Bem-vindo ao melhor turno! Escolha um idioma!";
        words[6, 7] = "PORTUGAL";
        words[6, 8] = "SELECIONAR";
        words[6, 9] = "CLASSICO";
        words[6, 10] = "APRIMORADO";

        //8
        words[7, 0] = "ПРОДОЛЖИТЬ";
        words[7, 1] = "Используйте свайп, чтобы повернуть влево или вправа. Но от силы свайп зависит, как далеко вы повернете. ";
        words[7, 2] = "Автомобиль ведет себя по-разному, взависимости от дорожного покрытия и время сезона! Бездорожье очень сильно замедляет Ваше авто! Каждая машина имеет разную максимальную и минимальную скорость, как на хорошей дороге, так и на плохой!";
        words[7, 3] = "Эти объекты стоит объезжать, чтобы не попасть в аварию.";
        words[7, 4] = "Эти объекты можно сбивать, но они могут Вас замедлить!";
        words[7, 5] = "Проезжайте как можно дальше, чтобы получить MileCoin! 1000 ft = 1 MC(во время бета тестирования 1000 ft = 2 MC ).  За них Вы можете разблокировать авто.";
        words[7, 6] = "Добро пожаловать в BEST TURN! Выберите язык!";
        words[7, 7] = "РУССКИЙ";
        words[7, 8] = "ВЫБРАТЬ";
        words[7, 9] = "КЛАССИЧЕСКОЕ";
        words[7, 10] = "МОДЕРНИЗИРОВАННОЕ";

        //9
        words[8, 0] = "CONTINUER";
        words[8, 1] = "Utilisez le balayage pour tourner à gauche ou à droite. Mais la force du glissement dépend de la distance à laquelle vous vous tournez.";
        words[8, 2] = "La voiture se comporte différemment selon la surface de la route et l'heure de la saison! Hors route ralentit beaucoup votre voiture! Chaque machine a une vitesse maximale et minimale différente, sur une bonne route ou sur une mauvaise!";
        words[8, 3] = "Ces objets doivent faire le tour pour éviter les accidents.";
        words[8, 4] = "Ces objets peuvent être abattus, mais ils peuvent vous ralentir!";
        words[8, 5] = "Conduisez aussi loin que possible pour obtenir MileCoin! 1000 ft = 1 mc(pendant les tests bêta 1000 ft = 2 mc). Pour eux, vous pouvez déverrouiller la voiture.";
        words[8, 6] = "Bienvenue dans BEST TURN! Choisissez une langue!";
        words[8, 7] = "FRANCAIS";
        words[8, 8] = "SÉLECTIONNER";
        words[8, 9] = "CLASSIQUE";
        words[8, 10] = "AMELIORÉ";

        //10
        words[9, 0] = "続ける";
        words[9, 1] = "スワイプを使用して左または右に回転します。 しかし、スワイプの強さはあなたがどれくらい回っているかによって決まります。";
        words[9, 2] = "車は路面や季節によって異なる動作をします。 オフロードはあなたの車を非常に遅くします！ それぞれのマシンは、良い道と悪い道の両方で異なる最高速度と最低速度を持っています！";
        words[9, 3] = "これらのオブジェクトは、事故を避けるために回避する必要があります。";
        words[9, 4] = "これらのオブジェクトは撃墜されることがありますが、それらはあなたを遅らせることができます！";
        words[9, 5] = "あなたがMileCoinを得るためにできる限りドライブしてください！ 1000 ft = 1 mc (ベータテスト中 1000 ft = 2 mc)。 それらのためにあなたは車をロック解除することができます。";
        words[9, 6] = "BEST TURNへようこそ！ 言語を選択してください！";
        words[9, 7] = "日本語";
        words[9, 8] = "選択する";
        words[9, 9] = "クラシック";
        // The last cell filled, row 9 and column 10, is the highest index that the [10, 11] table
        // allows.
        words[9, 10] = "近代化された";
    }
}
