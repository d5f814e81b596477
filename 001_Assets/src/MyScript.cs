using UnityEngine;

/// <summary>
/// Fields set in the Inspector replace these defaults.
/// </summary>
public class MyScript : MonoBehaviour
{
    // Public fields are shown in the Inspector and can then have 
    // values assigned. They can also be accessed from other scripts.
    public int number = 10;
    public string word = "Hello World";

    void MyMethod()
    {
        // Local variables are declared inside methods
        int myInt = 10;
        // These locals are assigned but never read.
        string myString = "Hello World";
    }
}
