/*
 * Strange IoC signal whose listeners receive a single BaseHorse argument.
 */
using WelbeVel.HorseBraiding.SaveLoad;
using strange.extensions.signal.impl;

public class CreateNewStableSignal : Signal<BaseHorse>
{
}
