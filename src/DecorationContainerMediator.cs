/*
 * Declares a mediator type with no members, inheriting everything from the Strange Mediator base.
 */
using strange.extensions.mediation.impl;

public class DecorationContainerMediator : Mediator
{

}
