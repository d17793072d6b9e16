using System;
using System.Collections.Generic;
using System.Security.Authentication;
using System.ServiceModel;

namespace GALBERIX.DorroDex.Entities
{
/// <summary>
/// Интерфейс прокси для доступа к базовым операциям.
/// </summary>
[ServiceContract(SessionMode = SessionMode.NotAllowed)]
[ServiceKnownType(typeof(System.Collections.Generic.List<object>))]
[ServiceKnownType(typeof(System.Collections.Generic.List<System.Guid>))]
public interface IBasicProxy
{
    #region String-методы

    /// <summary>
    /// Аутентификация и авторизация пользователя.
    /// </summary>
    /// <param name="name">Имя пользователя.</param>
    /// <param name="password">Пароль.</param>
    /// <returns>Идентификатор пользователя в случае удачной аутентификации и авторизации.</returns>
    /// <exception cref="FaultException">При любых ошибках в БД.</exception>
    /// <exception cref="FaultException">Ошибка аутентификации, если данного пользователя нет
    /// или произошла ошибка при вычислении хэша.</exception>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(AuthenticationException))]
        List<Guid> Authenticate(string name, string password);

    /// <summary>
    /// Аутентификация и авторизация пользователя.
    /// </summary>
    /// <param name="name">Имя пользователя.</param>
    /// <param name="password">Пароль.</param>
    /// <returns>Идентификатор пользователя в случае удачной аутентификации и авторизации
    /// и список участков, которые закреплены за пользователям.</returns>
    /// <exception cref="FaultException">При любых ошибках в БД.</exception>
    /// <exception cref="FaultException">Ошибка аутентификации, если данного пользователя нет
    /// или произошла ошибка при вычислении хэша.</exception>
    [OperationContract]
    [FaultContract(typeof(string))]
    [FaultContract(typeof(AuthenticationException))]
    AuthenticationInfo DCAuthenticate(string name, string password);
    #endregion

    #region FtpService
    /// <summary>
    /// Получить список файлов из выбранной директории
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(string))]
    List<FileEntity> GetFiles(string path,Guid userId);
    /// <summary>
    /// Обновить файл
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(string))]
    void UpdateFile(string path, bool deleted, byte[] body, Guid userId);
    /// <summary>
    /// Скачать файл
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(string))]
    byte[] GetFile(string path, Guid userId);
    /// <summary>
    /// Скачать сжатый файл
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(string))]
    byte[] GetFileCompressed(string path, Guid userId);
    #endregion
}
}
