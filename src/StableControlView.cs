/*
 * Exposes the ReloadGirl component that StableControlMediator reloads.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class StableControlView : View
{
    public ReloadGirl _girl;
}
