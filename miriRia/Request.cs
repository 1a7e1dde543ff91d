namespace miriRia
{
	/// <summary>
	/// What a queued request asks NetGraphics.RenderGraphics to do.
	/// </summary>
	public enum Task
	{
		None,
		Clear,
		Draw,
		DrawArray
	}

	/// <summary>
	/// One queued entry of NetGraphics: the task and, for Draw and DrawArray, a GraphicsObject or
	/// an ArrayList of them.
	/// </summary>
	public struct Request
	{
		public Task task;
		public object objectToBeDrawn;
	}
}
