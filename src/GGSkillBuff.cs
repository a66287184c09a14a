/*
 * A GGSkill subtype with no members of its own, so it behaves exactly like GGSkill.
 */
using UnityEngine;

public class GGSkillBuff : GGSkill
{
}
