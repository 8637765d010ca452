// A small replacement for Realistic Car Controller's settings asset: the one shared settings object
// and the two steering choices that the settings panel sets.
public class RCC_Settings {
	public static RCC_Settings Instance { get; } = new RCC_Settings();

	public bool useAccelerometerForSteering;
	public bool useSteeringWheelForSteering;
}
