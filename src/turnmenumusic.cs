/*
 * Sets the static music flags to the menu state when the scene starts.
 */
using UnityEngine;

[System.Serializable]
public class turnmenumusic : MonoBehaviour
{
	
	public turnmenumusic() {
	}
	
	public virtual void Start()
	{
		music.menu = true;
		music.area1 = false;
		music.gameover = false;
	}
	
	public virtual void Main()
	{
	}
}
