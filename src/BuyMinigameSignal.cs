/*
 * Strange IoC signal that carries no payload when it is dispatched.
 */
using strange.extensions.signal.impl;

public class BuyMinigameSignal : Signal
{

}
