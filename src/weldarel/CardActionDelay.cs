/*
 * An action that plays no skill. It waits `time` seconds through a TweenSleep on go and then calls
 * Done, taking a timed slot in the battle sequence. cardAction stays null, so Done records no
 * kills and changes no sorting layers.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace weldarel
{
    public class CardActionDelay : CardAction
    {
        public float time;
        public GameObject go;
        public CardActionDelay(GameObject go, float time)
        {
            this.time = time;
            this.go = go;
        }
        public override void execute()
        {
            isStart = true;
            TweenSleep tweenSleep = TweenSleep.Begin(go, time);
            tweenSleep.onFinished.Add(new EventDelegate(new EventDelegate.Callback(Done)));
        }
    }
}
