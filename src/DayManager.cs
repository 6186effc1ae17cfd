using UnityEngine;
using Fungus;

public class DayManager : MonoBehaviour
{
    public Flowchart flowchart;
    public static int mDay;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
      // The Fungus "Day" variable is copied every frame so other scripts can read it through this
      // static field without holding the flowchart.
      mDay = flowchart.GetIntegerVariable("Day");
    }
}
