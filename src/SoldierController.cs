/*
 * Drives a soldier's Spine skeletons along its move path. It turns the soldier to face a target by
 * x position and plays Run on every skeleton while moving. The attack coroutine plays Attack for a
 * fixed 1.5 s, invokes the callback, then returns every skeleton to Run.
 */
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoldierController : MovePathController
{
    public SkeletonGraphic[] animArr;

    public void FaceSoldierFollowOjbAttack(Transform objAttacking)
    {
        // Flips only when the target is on the side opposite the current facing; an equal x keeps
        // the facing.
        if (transform.position.x < objAttacking.position.x && !faceRight)
        {
            Flip();
        }
        else if (transform.position.x > objAttacking.position.x && faceRight)
        {
            Flip();
        }
    }


    public void AnimRun()
    {
        BlockTarget.show();

        foreach (var anim in animArr)
        {
            anim.AnimationState.SetAnimation(0, "Run", true);
        }

        Move();
    }

    public IEnumerator AniAttack(float timeAtk, System.Action cb)
    {
        BlockTarget.show();
        foreach (var anim in animArr)
        {
            anim.AnimationState.SetAnimation(0, "Attack", true);
        }

        yield return new WaitForSeconds(1.5f); //thời gian delay ani attack
        if (cb != null)
        {
            cb();
        }

        foreach (var anim in animArr)
        {
            anim.AnimationState.SetAnimation(0, "Run", true);
        }
        BlockTarget.hide();
    }
}
