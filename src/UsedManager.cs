using UnityEngine;
using Fungus;

/// <summary>
/// Empty Start and Update, so attaching it changes no game state.
/// </summary>
public class UsedManager : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
