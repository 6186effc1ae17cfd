/*
 * Shows a day title card when the scene starts and then moves on to another scene. Start reads the
 * day number from both LoadManager.Day and DayManager.mDay and runs every block whose day matches
 * either value. A block sets the title text, starts fade coroutines on the shared canvasGroup and
 * fires timed UniTask steps without awaiting them. Counted from Start, the sound plays at one
 * second, a fade out begins at five seconds and the scene load happens at eight seconds.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using Fungus;
using Cysharp.Threading.Tasks;

public class FadeInOut : MonoBehaviour
{
  public Flowchart flowchart;
    public static int mDay;
    public static int rDay;
    public static int Day;
    public static bool Nyama;

  public float fadeDuration = 1f;
  public CanvasGroup canvasGroup;
  [SerializeField]
  private TextMeshProUGUI day;

    void Start(){
      Day = LoadManager.Day;
      rDay = DayManager.mDay;

        // The single | evaluates both comparisons, and a block runs if either source equals its
        // day. If neither value is 1, 2 or 3, no text is set and nothing is scheduled.
        if (rDay == 1 | Day == 1){
        day.text = "１日目";

        FadeOut();
        FadeIn();

        // These UniTasks are not awaited, so their delays run side by side and Start returns at
        // once.
        ChangeScene3();
        MoveSound();
        FadeOut2();
        }
        if (rDay == 2 | Day == 2){
        day.text = "２日目";

        FadeOut();
        FadeIn();

        ChangeSceneS2();
        MoveSound();
        FadeOut2();
        }
        if (rDay == 3 | Day == 3){
        day.text = "３日目";

        FadeOut();
        FadeIn();

        ChangeSceneS3();
        MoveSound();
        FadeOut2();        
        }
    }

  public void FadeOut()
  {
    StartCoroutine(Fade(1, 0));
  }

  public void FadeIn()
  {
    StartCoroutine(Fade(0, 1));
  }

   private async UniTask ChangeScene3()
    {
        await UniTask.Delay(8000);
            SceneManager.LoadScene("Scene3");
    }
     private async UniTask ChangeSceneS2()
    {
        await UniTask.Delay(8000);
            SceneManager.LoadScene("Search(day2)");
    }
    private async UniTask ChangeSceneS3()
    {
        await UniTask.Delay(8000);
            SceneManager.LoadScene("END");
    }
    private async UniTask ChangeSceneS4()
    {
        await UniTask.Delay(8000);
            SceneManager.LoadScene("Search(day4)");
    }
    private async UniTask ChangeSceneS5()
    {
        await UniTask.Delay(8000);
            SceneManager.LoadScene("Search(day5)");
    }
    private async UniTask ChangeSceneS6()
    {
        // Nyama is pushed into the flowchart before the delay, so the flag is already true during
        // the eight seconds.
        Nyama = true;
        flowchart.SetBooleanVariable("Nyama",Nyama);
        await UniTask.Delay(8000);
            SceneManager.LoadScene("Search(day6)");
    }
    private async UniTask ChangeSceneS7()
    {
        await UniTask.Delay(8000);
            SceneManager.LoadScene("Search(day7)");
    }
    private async UniTask ChangeSceneS8()
    {
        await UniTask.Delay(8000);
            SceneManager.LoadScene("Search(day8)");
    }
    private async UniTask ChangeSceneS9()
    {
        await UniTask.Delay(8000);
            SceneManager.LoadScene("Search(day9)");
    }
    private async UniTask ChangeSceneS10()
    {
        await UniTask.Delay(8000);
            SceneManager.LoadScene("School(day10)");
    }

     private async UniTask MoveSound()
    {
        await UniTask.Delay(1000);
                GetComponent<AudioSource>().Play();
    }
    
    private async UniTask FadeOut2()
    {
        await UniTask.Delay(5000);
                FadeOut();
    }

  /// <summary>
  /// Moves alpha from start to end over fadeDuration seconds. For example, 1 second at 60 fps
  /// reaches t = 1 after about 60 frames. With fadeDuration 0, the float division gives infinity
  /// and the fade finishes in one frame.
  /// </summary>
  IEnumerator Fade(float start, float end)
  {
    float t = 0;
    while (t < 1)
    {
      t += Time.deltaTime / fadeDuration;
      canvasGroup.alpha = Mathf.Lerp(start, end, t);
      yield return null;
    }
    // Pins alpha at exactly end once the loop exits.
    canvasGroup.alpha = end;
  }
}
