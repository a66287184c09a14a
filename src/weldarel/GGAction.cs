/*
 * Base for actions with an execute step; subclasses set isStart and isDone to report progress.
 */
namespace weldarel
{
    using UnityEngine;

    public abstract class GGAction
    {
        public bool isDone = false;
        public bool isStart = false;

        public abstract void execute();
    }
}
