/*
 * Base for on/off behaviours that SwitchBackgrounds drives through ActivateFunction and
 * DeActivateFunction.
 */
using UnityEngine;

public abstract class ActivationAction : MonoBehaviour
{
    public abstract void ActivateFunction();
    public abstract void DeActivateFunction();
}
