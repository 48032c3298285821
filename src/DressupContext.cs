/*
 * An MVCS context that only maps mediation: each ReloadMainView it mediates receives a
 * ReloadMainMediator.
 */
using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;

public class DressupContext : MVCSContext
{
    public DressupContext (MonoBehaviour view) : base (view)
    {
    }   
    
    public DressupContext (MonoBehaviour view, ContextStartupFlags flags) : base (view, flags)
    {
    }

    protected override void mapBindings()
    {
        // StrangeIoC creates the mediator when such a view registers with this context.
        mediationBinder.Bind<ReloadMainView> ().To<ReloadMainMediator>();
	}
}
