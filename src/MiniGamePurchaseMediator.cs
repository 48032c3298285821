/*
 * Declares a Mediator subclass with no members of its own.
 */
using strange.extensions.mediation.impl;

public class MiniGamePurchaseMediator : Mediator
{
}
