// Part of the stand-in central service (stubs/BenefitServer).
using System;
using System.Collections.ObjectModel;
using System.Security.Authentication;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using GALBERIX.ValidationErrors;

namespace BenefitServer
{
    /// <summary>
    /// Превращает исключения операций в ошибки, которых ждет клиент: нарушение правил -
    /// FaultException&lt;BusinessLogicError&gt;, отказ во входе или в доступе - FaultException&lt;AuthenticationException&gt;
    /// и FaultException&lt;UnauthorizedAccessException&gt;,
    /// прочее - FaultException&lt;string&gt; с текстом ошибки.
    /// </summary>
    public class FaultHandler : IErrorHandler, IServiceBehavior
    {
        public bool HandleError(Exception error)
        {
            return true;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            if (error is FaultException)
                return;
            FaultException exception;
            var businessError = error as BusinessLogicException;
            if (businessError != null)
                exception = new FaultException<BusinessLogicError>(new BusinessLogicError(businessError.ValidationResults), new FaultReason(error.Message));
            else if (error is AuthenticationException || error is UnauthorizedAccessException)
                // Новое исключение того же типа, без стека службы.
                exception = (FaultException)Activator.CreateInstance(typeof(FaultException<>).MakeGenericType(error.GetType()),
                    Activator.CreateInstance(error.GetType(), error.Message), new FaultReason(error.Message));
            else
                exception = new FaultException<string>(error.Message, new FaultReason(error.Message));
            fault = Message.CreateMessage(version, exception.CreateMessageFault(), exception.Action);
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcherBase dispatcher in serviceHostBase.ChannelDispatchers)
                ((ChannelDispatcher)dispatcher).ErrorHandlers.Add(this);
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }
}
