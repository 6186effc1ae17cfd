/*
 * Counts down from 30 seconds each frame and shows the remaining whole seconds in a TextMeshPro
 * label.
 */
using UnityEngine;
using TMPro;

public class CountTime : MonoBehaviour
{
    public static float CountDownTime;

    public TextMeshProUGUI TextCountDown;

    void Start()
    {
        CountDownTime = 30f;
    }

    void Update() {

        TextCountDown.text = string.Format("残り{0:00}秒", CountDownTime);

        if (CountDownTime >= 0)
        {
            CountDownTime -= Time.deltaTime;
        }
    }
}
