// Stand-in for the Spine runtime and its Unity components (Spine, Spine.Unity): no skeleton is
// drawn. An animation that is set runs for a fixed ANIMATION_SECONDS of the engine stand-in's time;
// each time it reaches its end the state raises Complete (a looped one raises it on every loop and
// keeps going), and a queued animation then takes the track over. Animation data carries no user
// events here, so Event is never raised.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Spine
{
    // A user event of an animation; none is ever raised here.
    public class Event
    {
        public string String;
        public string stringValue;
    }

    public class TrackEntry
    {
        internal readonly string animationName;
        internal readonly bool loop;
        internal readonly float delay;
        internal float trackTime;

        internal TrackEntry(string animationName, bool loop, float delay)
        {
            this.animationName = animationName;
            this.loop = loop;
            this.delay = delay;
        }

        public override string ToString()
        {
            return animationName;
        }
    }

    public class Skeleton
    {
        public void SetBonesToSetupPose()
        {
        }
    }

    public class AnimationState
    {
        public const float ANIMATION_SECONDS = 1f;

        public delegate void TrackEntryDelegate(TrackEntry trackEntry);
        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);

        public event TrackEntryDelegate Complete;
        public event TrackEntryEventDelegate Event;

        readonly Dictionary<int, TrackEntry> current = new Dictionary<int, TrackEntry>();
        readonly Dictionary<int, Queue<TrackEntry>> queued = new Dictionary<int, Queue<TrackEntry>>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            TrackEntry entry = new TrackEntry(animationName, loop, 0f);
            current[trackIndex] = entry;
            queued.Remove(trackIndex);
            return entry;
        }

        // Plays after the track's current animation: after `delay` seconds of it when delay > 0,
        // else when it reaches its end.
        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            TrackEntry entry = new TrackEntry(animationName, loop, delay);
            if (!current.ContainsKey(trackIndex))
            {
                current[trackIndex] = entry;
                return entry;
            }
            if (!queued.ContainsKey(trackIndex)) queued[trackIndex] = new Queue<TrackEntry>();
            queued[trackIndex].Enqueue(entry);
            return entry;
        }

        // Advances every track by delta seconds, raising Complete and starting queued entries.
        internal void Update(float delta)
        {
            foreach (int track in new List<int>(current.Keys))
            {
                TrackEntry entry = current[track];
                float before = entry.trackTime;
                entry.trackTime += delta;
                int loopsBefore = (int)(before / ANIMATION_SECONDS);
                int loopsAfter = (int)(entry.trackTime / ANIMATION_SECONDS);
                bool completed = entry.loop ? loopsAfter > loopsBefore : before < ANIMATION_SECONDS && entry.trackTime >= ANIMATION_SECONDS;
                if (completed && Complete != null) Complete(entry);
                Queue<TrackEntry> next;
                // A listener may have set another animation on this track.
                if (current.TryGetValue(track, out TrackEntry now) && now == entry && queued.TryGetValue(track, out next) && next.Count > 0)
                {
                    float startAt = next.Peek().delay > 0f ? next.Peek().delay : ANIMATION_SECONDS;
                    if (entry.trackTime >= startAt) current[track] = next.Dequeue();
                }
            }
        }
    }
}

namespace Spine.Unity
{
    public class SkeletonDataAsset : UnityEngine.Object
    {
    }

    public class SkeletonAnimation : MonoBehaviour
    {
        public SkeletonDataAsset skeletonDataAsset;
        public float timeScale = 1f;
        public Spine.AnimationState state = new Spine.AnimationState();
        public Skeleton skeleton = new Skeleton();

        // Rebuilds the state and skeleton when overwrite is set.
        public void Initialize(bool overwrite)
        {
            if (!overwrite) return;
            state = new Spine.AnimationState();
            skeleton = new Skeleton();
        }

        void Update()
        {
            state.Update(Time.deltaTime * timeScale);
        }
    }

    public class SkeletonGraphic : MaskableGraphic
    {
        public SkeletonDataAsset skeletonDataAsset;
        public string startingAnimation;
        public float timeScale = 1f;
        Spine.AnimationState state = new Spine.AnimationState();

        public Spine.AnimationState AnimationState { get { return state; } }

        // Rebuilds the state (when overwrite is set) and plays startingAnimation on track 0.
        public void Initialize(bool overwrite)
        {
            if (overwrite) state = new Spine.AnimationState();
            if (!string.IsNullOrEmpty(startingAnimation)) state.SetAnimation(0, startingAnimation, false);
        }

        void Update()
        {
            state.Update(Time.deltaTime * timeScale);
        }
    }

    // Constraints are SkeletonUtilityConstraint components, a class of the game project, so they are
    // held here as MonoBehaviour.
    public class SkeletonUtility : MonoBehaviour
    {
        readonly List<MonoBehaviour> constraints = new List<MonoBehaviour>();

        public void RegisterConstraint(MonoBehaviour constraint)
        {
            constraints.Add(constraint);
        }

        public void UnregisterConstraint(MonoBehaviour constraint)
        {
            constraints.Remove(constraint);
        }
    }

    public class SkeletonUtilityBone : MonoBehaviour
    {
    }
}
