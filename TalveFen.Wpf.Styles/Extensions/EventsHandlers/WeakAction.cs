using System;
using System.Reflection;

namespace TalveFen.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// Holds a delegate's target weakly, so the holder does not keep the target alive. A static
    /// method has no target and is always run.
    /// </summary>
    public abstract class WeakDelegate
    {
        private readonly WeakReference _target;
        private readonly MethodInfo _method;

        protected WeakDelegate(Delegate method)
        {
            _target = method.Target == null ? null : new WeakReference(method.Target);
            _method = method.Method;
        }

        /// <summary>
        /// Runs the method with the arguments; gives false and runs nothing once the target is
        /// gone.
        /// </summary>
        protected bool TryInvoke(object[] arguments, out object result)
        {
            object target = _target?.Target;
            result = null;
            if (_target != null && target == null)
            {
                return false;
            }
            result = _method.Invoke(target, arguments);
            return true;
        }
    }

    public class WeakAction<T> : WeakDelegate
    {
        public WeakAction(Action<T> action) : base(action)
        {
        }

        public void Execute(T parameter) => TryInvoke(new object[] { parameter }, out _);
    }

    public class WeakFunc<T> : WeakDelegate
    {
        public WeakFunc(Func<T> func) : base(func)
        {
        }

        /// <summary>
        /// The function's result, or the type's default once its target is gone.
        /// </summary>
        public T Execute() => TryInvoke(new object[0], out object result) ? (T)result : default;
    }
}
