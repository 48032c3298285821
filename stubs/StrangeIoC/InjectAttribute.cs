// Stand-in for StrangeIoC's [Inject] attribute (own code, written from this project's calls).
using System;

/// <summary>
/// Marks a public property that the context fills by its declared type when it injects the object.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public class InjectAttribute : Attribute
{
	public InjectAttribute()
	{
	}
}
