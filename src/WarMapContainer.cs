using UnityEngine;

/// <summary>
/// Holds the ally and enemy clan war maps and shows one of them.
/// </summary>
public class WarMapContainer : MonoBehaviour
{
	public GameObject m_GoMapAlly;
	public GameObject m_GoMapEnemy;

	public void ShowAllyMap()
	{
		Util.showGo(m_GoMapAlly);
		Util.hideGo(m_GoMapEnemy);
	}

	public void ShowEnemyMap()
	{
		Util.hideGo(m_GoMapAlly);
		Util.showGo(m_GoMapEnemy);
	}
}
