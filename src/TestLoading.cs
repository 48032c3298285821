/*
 * A Load entry in the inspector's context menu loads the "DB" asset from Resources. Each frame,
 * the name of the focused IMGUI control is copied into a public field so it can be watched in the
 * inspector.
 */
using UnityEngine;

public class TestLoading : MonoBehaviour
{
    public string NameOfFocusedControl;

    [ContextMenu("Load")]
    public void Load()
    {
        var db = Resources.Load("DB");
    }

    void Update()
    {
        NameOfFocusedControl = GUI.GetNameOfFocusedControl();
    }
}
