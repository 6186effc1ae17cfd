using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Switches the game to the list scene.
/// </summary>
public class SceneMove : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ChangeSceneStatus()
    {
        // "List" must be a scene name included in the build settings for this load to succeed.
        SceneManager.LoadScene("List");
    }
}
