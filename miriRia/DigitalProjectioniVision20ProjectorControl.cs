namespace miriRia
{
	/// <summary>
	/// Managed control for the Digital Projection iVision 20 projector, made by
	/// Module1.CreateDigitalProjectioniVision20ProjectorControl; its callers use no member of it
	/// beyond the constructor.
	/// </summary>
	public class DigitalProjectioniVision20ProjectorControl
	{
		public DigitalProjectioniVision20ProjectorControl()
		{
		}
	}
}
