/*
 * Implements IBenefitProxy through RealProxy, so a test can answer service calls with a lambda.
 * Every interface call reaches Invoke as a method-call message, and Invoke passes the method name
 * and arguments to the delegate.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using GALBERIX.DorroDex.Entities;

namespace Client.Tests
{
    /// <summary>
    /// Test helper: an IBenefitProxy whose calls are answered by a delegate (method name, arguments).
    /// </summary>
    class FakeBenefitProxy : RealProxy
    {
        private readonly Func<string, object[], object> _answer;

        private FakeBenefitProxy(Func<string, object[], object> answer)
            : base(typeof(IBenefitProxy))
        {
            _answer = answer;
        }

        public static IBenefitProxy Create(Func<string, object[], object> answer)
        {
            return (IBenefitProxy)new FakeBenefitProxy(answer).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            // Whatever the delegate returns becomes the method's return value. No out arguments
            // are returned (null with count 0).
            return new ReturnMessage(_answer(call.MethodName, call.Args), null, 0, call.LogicalCallContext, call);
        }
    }
}
