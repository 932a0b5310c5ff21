/// <summary>
/// Internal class with only an empty constructor and no state.
/// </summary>
internal class EmptyClass
{
	public EmptyClass ()
	{
	}
}
