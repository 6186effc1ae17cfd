/*
 * Fades the canvasGroup when the scene starts. Start launches a fade out and a fade in together,
 * and both coroutines step the same alpha each frame.
 */
using System.Collections;
using System.Collections.Generic;
using Fungus;
using TMPro;
using UnityEngine;

public class GameOverManager : MonoBehaviour
{
  /// <summary>
  /// Seconds per fade. With the default of 10, t gains deltaTime/10 per frame, about 600 frames at
  /// 60 fps.
  /// </summary>
  public float fadeDuration = 10f;
  public CanvasGroup canvasGroup;
  [SerializeField]
  private TextMeshProUGUI GameOver;

    // Start is called before the first frame update
    void Start()
    {
      FadeOut();
      FadeIn();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void FadeOut()
  {
    StartCoroutine(Fade(1, 0));
  }

  public void FadeIn()
  {
    StartCoroutine(Fade(0, 1));
  }

  IEnumerator Fade(float start, float end)
  {
    float t = 0;
    while (t < 1)
    {
      t += Time.deltaTime / fadeDuration;
      canvasGroup.alpha = Mathf.Lerp(start, end, t);
      yield return null;
    }
    canvasGroup.alpha = end;
  }
}
