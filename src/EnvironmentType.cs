using System.Runtime.CompilerServices;

/// <summary>
/// The type of environment object.
/// </summary>
public enum EnvironmentType 
{
	/// <summary>
	/// The building type.
	/// </summary>
	BUILDING,

	/// <summary>
	/// Building platforms.
	/// </summary>
	PLATFORM,

	/// <summary>
	/// Third type, number 2, between PLATFORM and SKYBOX.
	/// </summary>
	PROPS,

	/// <summary>
	/// Skybox setups for each theme.
	/// </summary>
	SKYBOX,
}
