using UnityEngine;
using Fungus;
using UnityEngine.SceneManagement;

public class VariableMove : MonoBehaviour
{

    public Flowchart flowchart;

    public static bool mrEsult;
    public static bool rrEsult;

    public static bool mgOuhi;
    public static bool rgOuhi;

    // Start is called before the first frame update
    void Start()
    {
        // Runs once per scene load; later TypingManager changes reach the flowchart only when this
        // object starts again.
        rgOuhi = TypingManager.mgOuhi;
        flowchart.SetBooleanVariable("gOuhi", rgOuhi);

        rrEsult = TypingManager.mrEsult;
        flowchart.SetBooleanVariable("rEsult", rrEsult);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
