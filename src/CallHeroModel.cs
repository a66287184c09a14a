/*
 * Pairs a HeroModel with an isSoul flag.
 */
using UnityEngine;

public class CallHeroModel : AModel
{
	public HeroModel hero;
	public bool isSoul;
}
