using UnityEngine;
using System.Collections.Generic;
using battle.common.entity;
using Spine.Unity;

/// <summary>
/// One hero card on the battle board, named card_me_N or card_enemy_N by BattleScene: shows the
/// hero's picture, health and anger bars, its effects and the kills it has made.
/// </summary>
public class CardHero : MonoBehaviour {

	public SpriteRenderer iconHero;
	public SkeletonAnimation aniBoss;
	public SpriteRenderer barHealth;
	public Transform barStamina;
	public GameObject skillReady;
	public Transform tfEffect;

	public HeroBattleEntity mHero;
	public int numKill;

	private int maxHealth;
	private Dictionary<int, GameObject> mEffects = new Dictionary<int, GameObject> ();

	/// <summary>
	/// Max health is the hero's base hp (point 11); a summoned hero carries only its hp, which
	/// then counts as full.
	/// </summary>
	public void initHero (HeroBattleEntity hero) {
		mHero = hero;
		if (hero.skinId > 0) {
			iconHero.sprite = Util.getSpriteHeroSkin (hero.skinId);
		} else {
			iconHero.sprite = Util.getSpriteHeroCard (hero.id);
		}
		maxHealth = hero.getPoint (11) > 0 ? hero.getPoint (11) : hero.getPoint (2);
		setHealth (hero.getPoint (2), hero.team != 1);
		setStamina (hero.getPoint (7));
	}

	/// <summary>
	/// The bar is green on the own side and red on the enemy side; at zero the card plays "Die".
	/// </summary>
	public void setHealth (int health, bool isEnemy) {
		float rate = maxHealth > 0 ? Mathf.Clamp01 ((float)health / maxHealth) : 0;
		barHealth.transform.localScale = new Vector3 (rate, 1, 1);
		barHealth.color = isEnemy ? Color.red : Color.green;
		if (health <= 0) {
			GetComponent<Animator> ().Play ("Die");
		}
	}

	/// <summary>
	/// Anger runs 0 to 100; at 100 the skill-ready mark shows.
	/// </summary>
	public void setStamina (int stamina) {
		barStamina.localScale = new Vector3 (Mathf.Clamp01 (stamina / 100f), 1, 1);
		skillReady.SetActive (stamina >= 100);
	}

	/// <summary>
	/// The rage skill is chosen or cast: the ready mark goes and the card plays "Skill".
	/// </summary>
	public void useSkill (int skillId) {
		skillReady.SetActive (false);
		GetComponent<Animator> ().Play ("Skill");
	}

	/// <summary>
	/// Shows the mark of a simulation effect id (Prefabs/Unity/Effect/&lt;id&gt;) until it is
	/// removed; an effect already shown is not doubled.
	/// </summary>
	public void addEffect (int typeEffect, int timeEffect) {
		if (mEffects.ContainsKey (typeEffect)) {
			return;
		}
		Object prefab = Resources.Load ("Prefabs/Unity/Effect/" + typeEffect, typeof(Object));
		GameObject effect = Object.Instantiate (prefab, tfEffect.position, tfEffect.rotation) as GameObject;
		effect.transform.parent = tfEffect;
		mEffects [typeEffect] = effect;
	}

	/// <summary>
	/// Takes the removal as the simulation reports it, a negative effect id.
	/// </summary>
	public void removeEffect (int typeEffect) {
		int type = Mathf.Abs (typeEffect);
		if (mEffects.ContainsKey (type)) {
			Destroy (mEffects [type]);
			mEffects.Remove (type);
		}
	}
}
