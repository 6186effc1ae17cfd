using UnityEngine;

/// <summary>
/// Shows and hides one tutorial panel through button events.
/// </summary>
public class TutorialManager : MonoBehaviour
{
    [SerializeField]
    GameObject Panel;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Makes the panel visible; the panel must be assigned in the Inspector.
    /// </summary>
    public void tuTrialOn()
    {
        Panel.SetActive(true);
    }

    public void tuTrialOff()
    {
        Panel.SetActive(false);
    }
}
