using UnityEngine;

namespace ChartboostSDK {
	/// <summary>
	/// Lists the reasons a click can fail.
	/// </summary>
	public enum CBClickError {
		UriInvalid,
		UriUnrecognized,
		AgeGateFailure,
		Internal
	}
	/// <summary>
	/// The first value is set to 1, so the members that follow are 2 through 5.
	/// </summary>
	public enum CBLevelType {
		HIGHEST_LEVEL_REACHED = 1,
		CURRENT_AREA,
		CHARACTER_LEVEL,
		OTHER_SEQUENTIAL,
		OTHER_NONSEQUENTIAL
	}

	public enum CBStatusBarBehavior
  {
    //Ignore the saved status bar behavior
    Ignore,   
    // Hide the status bar on child devices that have buttons(ex: Android), but show the status bar on devices without buttons(ex: iPhone)
    RespectButtons,  
    // Always respect the saved status bar behavior. Devices without buttons will show the status bar if set to always visible, hide it if set to always hidden
    Respect  
  }
}
