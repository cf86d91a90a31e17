using UnityEngine;

/// <summary>
/// Cheat Handler Interface
/// 
/// In the event that a cheat attempt is detected, you can implement this interface
/// in order to do whatever you wish to handle the cheat.
/// 
/// Set up your cheat handler code in the HandleCheatDetected() method, and add an instance of your code to the cheatHandlers
/// array on the prefab "NativeVerification"
/// </summary>
public interface CheatHandlerInterface
{
    /// <returns> true if the cheat was properly handled or false if additional cheat handling is needed</returns>
    bool HandleCheatDetected();
}
