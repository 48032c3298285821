/*
 * Strange IoC signal dispatched without arguments; its listeners receive nothing.
 */
using strange.extensions.signal.impl;

public class EndMiniGameSignal : Signal
{

}
