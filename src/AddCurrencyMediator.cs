/*
 * Declares a mediator type with no members, inheriting everything from the Strange Mediator base.
 */
using strange.extensions.mediation.impl;
using WelbeVel.Modules.PersistantData.Config;

public class AddCurrencyMediator : Mediator
{

}
