/*
 * Mediator subclass that declares no members of its own.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class ReloadMainMediator : Mediator 
{

}
