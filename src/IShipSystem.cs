using UnityEngine;
/// <summary>
/// Generic Interface that forces the class to have a startup and shutdown method 
/// </summary>
public interface IShipSystem
{
	/// <summary>
	/// Consumer's StartUp only sets sysActive; the reactor's sets hasStarted.
	/// </summary>
	void StartUp ();

	void ShutDown ();
}
