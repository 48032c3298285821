using System;

/// <summary>
/// The door of a stable; reports its id when clicked.
/// </summary>
public interface IStableDoor
{
    event Action<int> OnClick;

    void SetID(int id);
}
