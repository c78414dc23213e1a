/*
 * Shows the daily task panel in the language chosen by teach.lng. Start fills the Words table and
 * then builds the task label once from a prefix chosen by intcs.summa, the task name at
 * intcs.idTask and, for tasksumtxt, the target intcs.MaxSum. Update rewrites the progress, day
 * counter and description texts every frame from the shared intcs values. abouttask and
 * closeabouttask swap two panels. MassiveLang must run before any Words lookup, because every cell
 * is null until it is filled.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
public class DailyTask : MonoBehaviour
{

     public Text tasktxt;
     public Text sumtxt;
     public Text tasksumtxt;
    public Text numberdaytxt;
    public Text abouttxt;
    /// <summary>
    /// Needs at least two elements: index 0 is the panel shown by default and index 1 is the
    /// description panel.
    /// </summary>
    public GameObject[] aboutTask;
    /// <summary>
    /// Rows are the languages picked by teach.lng (0 to 9); columns 0 to 4 are task names picked by
    /// intcs.idTask, 5 to 8 are the labels.
    /// </summary>
    public string[,] Words = new string[10, 9];
    /// <summary>
    /// teach.lng must be 0 to 9 and intcs.idTask 0 to 4, or the Words lookups throw. Example: lng
    /// 0, summa false, idTask 2, MaxSum 50 gives tasksumtxt "IN ONE GAME KNOCK DOWN OBJECTS 50".
    /// </summary>
    void Start()
    {
        MassiveLang();
        string word;
        // The summa flag picks between the per-game prefix in column 6 and the total prefix in
        // column 5, so the same task name reads as a single-run goal or an accumulated goal.
        if (intcs.summa == false) { word = Words[teach.lng,6]; } else { word = Words[teach.lng, 5]; }
        tasktxt.text = word + " " + Words[teach.lng, intcs.idTask];
        tasksumtxt.text = word + " " + Words[teach.lng, intcs.idTask] + " " + intcs.MaxSum;
    }

    /// <summary>
    /// Because Update rewrites these texts every frame, changes to intcs.sum, intcs.zapDay,
    /// intcs.zapTask or teach.lng appear at once. The two task labels set in Start are not
    /// refreshed.
    /// </summary>
    void Update()
    {
        // The leading empty string makes the ints concatenate as text. For example, sum 12 with
        // MaxSum 50 shows "12 / 50". Once zapDay is true, the word in column 7 replaces the
        // numbers.
        if (intcs.zapDay==false) { sumtxt.text = "" + intcs.sum + " / " + intcs.MaxSum; } else { sumtxt.text = "" + Words[teach.lng, 7]; }
        // The day count is always shown over a fixed 7, whatever value intcs.zapTask holds.
        numberdaytxt.text = intcs.zapTask + " / 7";
        abouttxt.text = "" + Words[teach.lng, 8];
    }

    /// <summary>
    /// Only toggles the active flags of the two panels. closeabouttask reverses exactly these two
    /// calls, so the pair can be called in any order without extra state.
    /// </summary>
    public void abouttask()
    {
        aboutTask[0].SetActive(false);
        aboutTask[1].SetActive(true);
    }
    public void closeabouttask()
    {
        aboutTask[0].SetActive(true);
        aboutTask[1].SetActive(false);
    }

    /// <summary>
    /// Overwrites all 90 cells of Words each time it is called. The row position decides which
    /// teach.lng value selects each language, and the column position must follow the layout Start
    /// and Update index into.
    /// </summary>
    public void MassiveLang()
    {
        Words[0, 0] = "DRIVE";
        Words[0, 1] = "DRIVE AROUND CARS";
        Words[0, 2] = "KNOCK DOWN OBJECTS";
        Words[0, 3] = "CRUSH OBJECTS";
        Words[0, 4] = "KNOCK DOWN OR CRUSH OBJECTS";
        Words[0, 5] = "TOTAL";
        Words[0, 6] = "IN ONE GAME";
        Words[0, 7] = "DONE";
        Words[0, 8] = "Perform tasks every day and you will receive a new random car after 7 days!";

        Words[1, 0] = "CONDUCIR";
        Words[1, 1] = "CONDUCIR PASADO COCHES";
        Words[1, 2] = "DERRIBAR OBJETOS";
        Words[1, 3] = "DESTRUIR OBJETOS";
        Words[1, 4] = "DERRIBAR O DESTRUIR OBJETOS";
        Words[1, 5] = "TOTAL";
        Words[1, 6] = "EN UN JUEGO";
        Words[1, 7] = "HECHO";
        Words[1, 8] = "¡Realiza tareas todos los días y recibirás un nuevo auto al azar después de 7 días!";

        Words[2, 0] = "PASSARE";
        Words[2, 1] = "GUIDARE INTORNO ALLE AUTO";
        Words[2, 2] = "UCCIDI OGGETTI";
        Words[2, 3] = "DISTRUGGERE OGGETTI";
        Words[2, 4] = "UCCIDI O DISTRUGGERE OGGETTI";
        Words[2, 5] = "SOMMARIAMENTE";
        Words[2, 6] = "IN UNA PARTITA";
        Words[2, 7] = "FINITO";
        Words[2, 8] = "Esegui attività ogni giorno e riceverai una nuova auto casuale dopo 7 giorni!";

        Words[3, 0] = "通";
        Words[3, 1] = "開車繞車";
        Words[3, 2] = "擊倒物體";
        Words[3, 3] = "破壞物體";
        Words[3, 4] = "擊倒或摧毀物體";
        Words[3, 5] = "概略地";
        Words[3, 6] = "在一場比賽中";
        Words[3, 7] = "準備好了";
        Words[3, 8] = "每天執行任務，7天后您將收到一輛新的隨機車！";

        Words[4, 0] = "운전";
        Words[4, 1] = "자동차 주변에서 운전하다";
        Words[4, 2] = "개체를 무너 뜨리다";
        Words[4, 3] = "사물을 파괴하다";
        Words[4, 4] = "쓰러 뜨리거나 파괴 시키십시오.";
        Words[4, 5] = "합계";
        Words[4, 6] = "한 게임에서";
        Words[4, 7] = "끝난";
        Words[4, 8] = "매일 작업을 수행하고 7 일 후에 새로운 임의의 차량을 받게됩니다!";
        Words[5, 0] = "FAHREN";
        Words[5, 1] = "AUTOS HERUMFAHREN";
        Words[5, 2] = "TÖTEN SIE OBJEKTE";
        Words[5, 3] = "ZERSTÖRENDE OBJEKTE";
        Words[5, 4] = "TÖTEN SIE ODER ZERSTÖRENDE OBJEKTE";
        Words[5, 5] = "INSGESAMT";
        Words[5, 6] = "IN EINEM SPIEL";
        Words[5, 7] = "ERLEDIGT";
        Words[5, 8] = "Führen Sie täglich Aufgaben aus und Sie erhalten nach 7 Tagen ein neues Zufallsauto!";

        Words[6, 0] = "DRIVE";
        Words[6, 1] = "DIRIGIR CARROS";
        Words[6, 2] = "MATAR OBJETOS";
        Words[6, 3] = "DESTRUIR OBJETOS";
        Words[6, 4] = "MATAR OU DESTRUIR OBJETOS";
        Words[6, 5] = "TOTAL";
        Words[6, 6] = "EM UM JOGO";
        Words[6, 7] = "CONCLUIDO";
        Words[6, 8] = "Realize tarefas todos os dias e você receberá um novo carro aleatório após 7 dias!";

        Words[7, 0] = "ПРОЕХАТЬ";
        Words[7, 1] = "ОБЪЕХАТЬ АВТОМОБИЛИ";
        Words[7, 2] = "СБИТЬ ОБЪЕКТЫ";
        Words[7, 3] = "РАЗРУШИТЬ ОБЪЕКТЫ";
        Words[7, 4] = "СБИТЬ ИЛИ РАЗРУШИТЬ ОБЪЕКТЫ";
        Words[7, 5] = "СУММАРНО";
        Words[7, 6] = "ЗА ОДНУ ИГРУ";
        Words[7, 7] = "ВЫПОЛНЕНО";
        Words[7, 8] = "Выполняйте каждый день задания и Вы получите новый случайный автомобиль по истечению 7 дней!";

        Words[8, 0] = "CONDUIRE";
        Words[8, 1] = "CONDUIRE AUTOUR DES VOITURES";
        Words[8, 2] = "KILL OBJETS";
        Words[8, 3] = "DESTRUCTION D'OBJETS";
        Words[8, 4] = "KILL OU DESTRUCTION D'OBJETS";
        Words[8, 5] = "TOTAL";
        Words[8, 6] = "DANS UN JEU";
        Words[8, 7] = "TERMINÉ";
        Words[8, 8] = "Effectuer des tâches tous les jours et vous recevrez une nouvelle voiture au hasard après 7 jours!";

        Words[9, 0] = "ドライブ";
        Words[9, 1] = "車の周りを走る";
        Words[9, 2] = "オブジェクトをノックダウンする";
        Words[9, 3] = "オブジェクトを破壊する";
        Words[9, 4] = "オブジェクトをノックダウンまたは破壊する";
        Words[9, 5] = "合計";
        Words[9, 6] = "1試合で";
        Words[9, 7] = "完了";
        Words[9, 8] = "毎日タスクを実行すると、7日後に新しいランダムな車が届きます！";
    }
}
