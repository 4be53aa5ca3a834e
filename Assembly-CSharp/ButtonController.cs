using UnityEngine;

/// <summary>
/// A menu button that starts its state from idle; a locked (paid) one does nothing until unlocked.
/// </summary>
public class ButtonController : MonoBehaviour
{
	public int StateId;

	private bool locked;

	public void LockButton()
	{
		locked = true;
	}

	public void UnlockButton()
	{
		locked = false;
	}

	void OnClick()
	{
		if (!locked && Zombie.Instance.CurrentState.id == BasicState.ST_IDLE)
			Zombie.Instance.ChangeState(StateId);
	}
}
