/*
 * Strange IoC signal whose listeners receive an int and a string.
 */
using strange.extensions.signal.impl;

public class OverHorseNameSignal : Signal<int, string>
{

}
