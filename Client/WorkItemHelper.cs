/*
 * Turns an exception raised in the client into a user-facing Russian message shown through
 * SmartApplication, and for unexpected failures also passes the exception to OnCriticalError.
 * ShowErrors first searches the inner-exception chain for a WebException and, if it finds one,
 * handles that instead. It then picks a branch by exception type. Branch order matters because
 * later types are base classes of earlier ones, for example FaultException with a detail type,
 * then plain FaultException, then CommunicationException.
 */
using System;
using System.ServiceModel;
using System.Threading;
using GALBERIX.ValidationErrors;
using Client.Controls.Printing;
using System.Net.Sockets;
using System.IO;
using System.Net;
using System.ServiceModel.Security;
using System.Configuration;

namespace Client
{
	public class WorkItemHelper
	{
        public static void ShowErrors(Exception ex)
        {
            // Shows the errors without an owning work item.
            ShowErrors(ex, null);
        }

        public static void ShowErrors(Exception ex, WorkItem wi)
        {
            // An outer exception that wraps a WebException is reported as a dropped connection
            // rather than by its own type.
            if (!(ex is WebException))
            {
                WebException webEx = GetWebException(ex);
                if (webEx != null)
                    ex = webEx;
            }
            if (ex is BusinessLogicException)
            {
                // A business-rule error whose message contains this marker is shown as it is and
                // also reported as critical; any other business-rule error lists its validation
                // results under a heading.
                if (ex.Message.Contains("ОНЛС"))
                {
                    SmartApplication.Instance.ShowErrors(wi, ex.Message);
                    SmartApplication.Instance.OnCriticalError(ex);
                    return;
                }
                SmartApplication.Instance.ShowErrors(wi, "Невозможно выполнить операцию по следующим причинам:", ((BusinessLogicException)ex).ValidationResults);
            }
            else if (ex is ProgramLogicException)
            {
                SmartApplication.Instance.ShowErrors(wi, "В программе произошла ошибка. Данные будут автоматически отправлены разработчику", ((ProgramLogicException)ex).ValidationResults);
                SmartApplication.Instance.OnCriticalError(ex);
            }
            else if (ex is PrintingException)
            {
                SmartApplication.Instance.ShowErrors(wi, ex.Message);
            }
            else if (ex is EndpointNotFoundException)
            {
                SmartApplication.Instance.ShowErrors(wi, "Сервер не найден");
            }
            else if (ex is ServerTooBusyException)
            {
                SmartApplication.Instance.ShowErrors(wi, "Сервис недоступен");
            }
            else if (ex is MessageSecurityException)
            {
                SmartApplication.Instance.ShowErrors(wi, "Неправильно задан адрес сервиса");
            }
            else if (ex is TimeoutException)
            {
                SmartApplication.Instance.ShowErrors(wi, "Время ожидания истекло. Попробуйте еще раз");
            }
            else if (ex is FaultException<string>)
            {
                SmartApplication.Instance.ShowErrors(wi, ((FaultException<string>)ex).Detail);
                // Detail text that starts with either timeout phrase is only shown; any other
                // detail is also reported as critical.
                if (!(((FaultException<string>)ex).Detail.StartsWith("Истекло время ожидания") ||
                    ((FaultException<string>)ex).Detail.StartsWith("Timeout expired")))
                    SmartApplication.Instance.OnCriticalError(ex);
            }
            else if (ex is FaultException<UnauthorizedAccessException>)
            {
                SmartApplication.Instance.ShowErrors(wi, ((FaultException<UnauthorizedAccessException>)ex).Detail.Message);
            }
            else if (ex is FaultException)
            {
                // Reached only for faults whose detail type is neither string nor
                // UnauthorizedAccessException, because those are matched above.
                SmartApplication.Instance.ShowErrors(wi, "При обращении к сервису произошла непредвиденная ошибка. Обратитесь в службу технической поддержки");
                SmartApplication.Instance.OnCriticalError(ex);
            }
            else if (ex is CommunicationException)
            {
                // Handles the remaining WCF communication failures; EndpointNotFoundException,
                // ServerTooBusyException and MessageSecurityException derive from
                // CommunicationException and are matched earlier.
                SmartApplication.Instance.ShowErrors(wi, "При обращении к сервису произошла непредвиденная ошибка. Обратитесь в службу технической поддержки");
                SmartApplication.Instance.OnCriticalError(ex);
            }
            else if (ex is SocketException)
            {
                SmartApplication.Instance.ShowErrors(wi, "Произошла ошибка при передаче данных. Подключение разорвано со строны сервера");
            }
            else if(ex is WebException)
            {
                SmartApplication.Instance.ShowErrors(wi, "Произошла ошибка при передаче данных. Подключение разорвано со строны сервера");
            }
            else if(ex is FileNotFoundException)
            {
                if (ex.Message.Contains("3.5.0.0"))
                    SmartApplication.Instance.ShowErrors(wi, @"Необходимо установить .Net Framework 3.5. Обратитесь к системному администратору");
                else if(ex.Message.Contains(@"file://"))
                    SmartApplication.Instance.ShowErrors(wi, ((FileNotFoundException)ex).Message);
                else
                    throw ex;
            }
            else if (ex is ConfigurationErrorsException)
            {
                SmartApplication.Instance.ShowErrors(wi, ((ConfigurationErrorsException)ex).Message);
            }
            else
            {
				// Any other exception type gets the generic message and is reported as critical.
				SmartApplication.Instance.ShowErrors(wi, "В программе произошла ошибка. Данные будут автоматически отправлены разработчику");
                SmartApplication.Instance.OnCriticalError(ex);
            }
        }

        /// <summary>
        /// Starts at ex and follows InnerException links, returning the first WebException found,
        /// which may be ex itself, or null when the chain ends without one.
        /// </summary>
        static private WebException GetWebException(Exception ex)
        {
            while (ex != null)
            {
                if (ex is WebException)
                    return (WebException)ex;
                ex = ex.InnerException;
            }
            return null;
        }
	}
}
