/*
 * Nudges a ScrollRect vertically by adding Force to, or taking it from, its vertical velocity.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestObject : MonoBehaviour {

    public bool IsSelected;
    public ScrollRect ScrollRect;
    public float Force = 500f;

    void Next()
    {
        // At the end position 1, the scroll is first moved to 0.99 before velocity is added; Prev
        // does the same at 0 with 0.01.
        if (ScrollRect.verticalNormalizedPosition >= 1)
            ScrollRect.verticalNormalizedPosition = .99f;

        // The velocity adds up over calls: two Next calls with Force 500 add 1000 on the y axis.
        ScrollRect.velocity += new Vector2(0, Force);
    }

    void Prev()
    {
        if (ScrollRect.verticalNormalizedPosition <= 0)
            ScrollRect.verticalNormalizedPosition = .01f;

        ScrollRect.velocity -= new Vector2(0, Force);
    }
}
