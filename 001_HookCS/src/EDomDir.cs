namespace HookCS
{
	/// <summary>
	/// Direction for moving through a document's elements.
	/// </summary>
	public enum EDomDir
	{
		eDownDom = 0,
		eUpDom = 1
	}
}
