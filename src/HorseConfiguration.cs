/*
 * Serializable records describing one horse: its ID and name, braiding steps, colour strings that
 * HorseColorFactory parses as hex without '#', and image IDs for HorseSpriteFactory lookups.
 * HorseFactory skips markings when either markings image ID is null.
 */
using System;

[Serializable]
public class HorseConfiguration
{
    public int ID;
    public string HorseName;
    public BraidingStep[] BraidingStyles;

    //colors
    public string BodyColor;
    public string ManeColor;
    public string MarkingsColor;

    //Markings
    public string MarkingsHeadImageID;
    public string MarkingsBodyImageID;

    //spots
    public string SpotsHeadImageID;
    public string SpotsBodyImageID;

    public string[] ManeImageIDs;

    //neck + body
    public string[] BodyImageIDs;

    public string DoorImageID;

    public string MarkingsAtlas;
}

[Serializable]
public class BraidingStep
{
    public string StepId;
    public bool IsCompleted;
    public StepInformation[] Informations;
}

[Serializable]
public class StepInformation
{
    public string ImageId;
}
