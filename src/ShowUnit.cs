using UnityEngine;
using battle.common.entity;

/// <summary>
/// Entrance effect of one hero at the start of a battle (Prefabs/Unity/ShowUnit, or ShowUnitHorse
/// with the horse's aura in imgHorse): it puts the hero's card on the board and goes away when
/// the effect has played.
/// </summary>
public class ShowUnit : MonoBehaviour {

	public SpriteRenderer imgHorse;
	public float timeShow = 1f;

	// Set by BattleScene when it makes the unit; the prefab holds no scene object.
	[System.NonSerialized] public BattleScene gameScene;
	[System.NonSerialized] public HeroBattleEntity mHero;

	void Start () {
		gameScene.initCardHero (mHero);
		Destroy (gameObject, timeShow);
	}
}
