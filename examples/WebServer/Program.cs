// Does IIS's part: hosts the web project's DomainService1 at the address given as the argument, until stopped.
using System;
using System.ServiceModel.DomainServices.Hosting;
using System.Threading;
using RDDSQueryParameterValue.Web;

namespace WebServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            DomainServiceHost host = new DomainServiceHost(typeof(DomainService1), new Uri(args[0]));
            host.Open();
            Console.WriteLine("DomainService1 at " + args[0].TrimEnd('/') + "/RDDSQueryParameterValue-Web-DomainService1.svc; Ctrl+C stops.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
