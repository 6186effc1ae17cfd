// Stand-in for Fungus, which is not served here: a Flowchart holding the named bool and int
// variables that the game's scripts read and write.
using System.Collections.Generic;
using UnityEngine;

namespace Fungus
{
    public class Flowchart : MonoBehaviour
    {
        readonly Dictionary<string, bool> booleans = new Dictionary<string, bool>();
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        // A variable that the scene did not declare reads as false or 0.
        public bool GetBooleanVariable(string key) => booleans.GetValueOrDefault(key);

        public void SetBooleanVariable(string key, bool value) => booleans[key] = value;

        public int GetIntegerVariable(string key) => integers.GetValueOrDefault(key);

        public void SetIntegerVariable(string key, int value) => integers[key] = value;
    }
}
