// Stand-in for the central service of the drug-benefit system, which can't be had: a console program
// hosting IBasicProxy at <address>basic.svc and IBenefitProxy at <address>benefit.svc. It keeps in
// memory what the client saves and answers from it; it is not the real service.
using System;
using System.Configuration;
using System.Globalization;
using System.ServiceModel;
using System.Threading;
using GALBERIX.DorroDex.Entities;

namespace BenefitServer
{
    /// <summary>
    /// Запуск заглушки центральной службы
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Останавливает программу по Ctrl+C
        /// </summary>
        private static readonly ManualResetEvent _stop = new ManualResetEvent(false);

        private static void Main()
        {
            // Тексты, которые служба составляет сама (документ "№ от даты"), - в русском формате
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("ru-RU");
            ServiceHost host = Start(ConfigurationManager.AppSettings["address"] ?? "http://127.0.0.1:8731/");
            Console.WriteLine("Служба запущена: " + host.BaseAddresses[0] + " (basic.svc, benefit.svc). Остановка: Ctrl+C");
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                _stop.Set();
            };
            // Ждет сигнала, а не ввода: у программы может не быть стандартного ввода.
            _stop.WaitOne();
            host.Close();
        }

        /// <summary>
        /// Открывает службу на базовом адресе (например http://127.0.0.1:8731/) с новым хранилищем
        /// и учетными записями из настройки accounts; возвращает открытый хост.
        /// </summary>
        public static ServiceHost Start(string baseAddress)
        {
            var host = new ServiceHost(new BenefitService(), new Uri(baseAddress.TrimEnd('/') + "/"));
            // Под Mono точки с общим объектом привязки слушают один адрес, поэтому у каждой своя привязка.
            KnownTypesBehavior.Apply(host.AddServiceEndpoint(typeof(IBasicProxy), CreateBinding(), "basic.svc"));
            KnownTypesBehavior.Apply(host.AddServiceEndpoint(typeof(IBenefitProxy), CreateBinding(), "benefit.svc"));
            host.Description.Behaviors.Add(new FaultHandler());
            host.Open();
            return host;
        }

        /// <summary>
        /// basicHttpBinding с большими квотами: справочники передаются целиком
        /// </summary>
        private static BasicHttpBinding CreateBinding()
        {
            var binding = new BasicHttpBinding
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                SendTimeout = TimeSpan.FromMinutes(10),
                ReceiveTimeout = TimeSpan.FromMinutes(10)
            };
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            binding.ReaderQuotas.MaxDepth = 256;
            binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
            return binding;
        }
    }
}
