/*
 * Wraps a delegate and a stored argument as a GGAction, so a callback can be built now and run
 * later by whoever holds it. CallFuncD does the same with two stored arguments. execute invokes
 * the delegate and then marks the action done.
 */
namespace weldarel
{
    public class CallFunc : GGAction
    {
        public delegate void CallBack(object data);
        public CallBack mCall;
        public object mData;

        public CallFunc(CallBack mCall, object mData = null)
        {
            this.mCall = mCall;
            this.mData = mData;
        }

        public override void execute()
        {
            // mCall must not be null. isDone is set only after the call returns, so an exception
            // from the callback leaves the action not done.
            mCall(mData);
            isDone = true;
        }
    }
    public class CallFuncD : GGAction
    {
        public delegate void CallBack(object data, object param);
        public CallBack mCall;
        public object mData;
        public object mParam;

        public CallFuncD(CallBack mCall, object mData, object mParam)
        {
            this.mCall = mCall;
            this.mData = mData;
            this.mParam = mParam;
        }

        public override void execute()
        {
            mCall(mData, mParam);
            isDone = true;
        }
    }
}
