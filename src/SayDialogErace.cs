using UnityEngine;

/// <summary>
/// Hides or shows one UI panel, wired from buttons or flowchart events.
/// </summary>
public class SayDialogErace : MonoBehaviour
{
    [SerializeField] GameObject Panel;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Hides the panel.
    /// </summary>
    public void SDI()
    {
        Panel.SetActive(false);
    }
    /// <summary>
    /// Shows the panel again.
    /// </summary>
    public void SDO()
    {
        Panel.SetActive(true);
    }
}
