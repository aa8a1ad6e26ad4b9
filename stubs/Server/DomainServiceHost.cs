// Stand-in for WCF RIA Services' self-host (System.ServiceModel.DomainServices.Hosting.DomainServiceHost), on an
// HttpListener: GET <address>/<service>.svc/binary/<query>?<parameter>=<value>&$skip=<n>&$take=<m> answers in XML.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel.DomainServices.Server;
using System.Text;
using System.Xml.Linq;

namespace System.ServiceModel.DomainServices.Hosting
{
    public class DomainServiceHost
    {
        private readonly Type domainServiceType;
        private readonly HttpListener listener = new HttpListener();

        public DomainServiceHost(Type domainServiceType, params Uri[] baseAddresses)
        {
            this.domainServiceType = domainServiceType;
            foreach (Uri address in baseAddresses)
            {
                this.listener.Prefixes.Add(address.ToString().TrimEnd('/') + "/" + domainServiceType.FullName.Replace('.', '-') + ".svc/");
            }
        }

        public void Open()
        {
            this.listener.Start();
            this.listener.BeginGetContext(this.Serve, null);
        }

        public void Close()
        {
            this.listener.Close();
        }

        private void Serve(IAsyncResult asyncResult)
        {
            HttpListenerContext context;
            try
            {
                context = this.listener.EndGetContext(asyncResult);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            this.listener.BeginGetContext(this.Serve, null);
            byte[] answer;
            // RIA Services' host answers in a binary WCF format and reports failures as faults;
            // here a result is XML, and any failure is sent as its message in plain text with
            // status 500, unwrapped once from the reflection call.
            try
            {
                answer = Encoding.UTF8.GetBytes(this.Query(context.Request).ToString());
                context.Response.ContentType = "application/xml";
            }
            catch (Exception e)
            {
                Exception error = e is TargetInvocationException ? e.InnerException : e;
                answer = Encoding.UTF8.GetBytes(error.Message);
                context.Response.StatusCode = 500;
            }
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            context.Response.Close();
        }

        // A new service for each request; the public query method named by the path, with the query string's values.
        private XElement Query(HttpListenerRequest request)
        {
            using (DomainService service = (DomainService)Activator.CreateInstance(this.domainServiceType))
            {
                MethodInfo method = this.domainServiceType.GetMethod(request.Url.Segments.Last());
                object[] arguments = method.GetParameters().Select(p => TypeDescriptor.GetConverter(p.ParameterType).ConvertFromInvariantString(request.QueryString[p.Name])).ToArray();
                IQueryable result = (IQueryable)method.Invoke(service, arguments);
                // Counted before $skip and $take are applied, so TotalCount is the size of the
                // whole result; this stub sends it with every answer.
                int totalCount = result.Provider.Execute<int>(Expression.Call(typeof(Queryable), "Count", new[] { result.ElementType }, result.Expression));
                foreach (string paging in new[] { "Skip", "Take" })
                {
                    string count = request.QueryString["$" + paging.ToLowerInvariant()];
                    if (count != null)
                    {
                        result = result.Provider.CreateQuery(Expression.Call(typeof(Queryable), paging, new[] { result.ElementType }, result.Expression, Expression.Constant(int.Parse(count))));
                    }
                }
                return new XElement("QueryResult", new XAttribute("TotalCount", totalCount), ((IEnumerable)result).Cast<object>().Select(ToXml).ToList());
            }
        }

        // The entity's scalar data members, values in invariant form.
        private static XElement ToXml(object entity)
        {
            return new XElement(
                entity.GetType().Name,
                entity.GetType().GetProperties()
                    .Where(p => p.IsDefined(typeof(DataMemberAttribute)) && (p.PropertyType.IsValueType || p.PropertyType == typeof(string)) && p.GetValue(entity) != null)
                    .Select(p => new XAttribute(p.Name, TypeDescriptor.GetConverter(p.PropertyType).ConvertToInvariantString(p.GetValue(entity)))));
        }
    }
}
