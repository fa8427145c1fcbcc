/// <summary>
/// Keeps the state of the manual brake button.
/// </summary>
public class InputController {

	bool manualButtonPressed;

	public bool SetManualInputButtonPressed(bool pressed)
	{
		manualButtonPressed = pressed;
		return manualButtonPressed;
	}
}
